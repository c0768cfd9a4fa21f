using UnityEngine;

/// <summary>
/// Registers the ad-free product with the store and starts its purchase; whether it was bought is
/// read from the store's inventory, never set here.
/// </summary>
public static class GameBillingManager {

	public const string AdFreeSKU = "colorfulshapesadfree";

	public static bool isInited = false;

	public static void init(){
		SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct(AdFreeSKU);
		SA_Singleton<AndroidInAppPurchaseManager>.instance.loadStore();
		isInited = true;
	}

	public static void purchase(string SKU){
		SA_Singleton<AndroidInAppPurchaseManager>.instance.purchase(SKU);
	}

}
