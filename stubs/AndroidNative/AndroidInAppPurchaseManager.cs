// Stand-in for the Android plugin's Google Play billing. It answers unpaid: a purchase is never
// paid here, and only a test's own call to inventory.addPurchase puts a purchase into the inventory.
using System.Collections.Generic;
using UnityEngine;

public class AndroidInAppPurchaseManager : SA_Singleton<AndroidInAppPurchaseManager> {
	public AndroidInventory inventory = new AndroidInventory();
	List<string> products = new List<string>();

	public void addProduct(string SKU){
		products.Add(SKU);
	}

	public void loadStore(){
		Debug.Log("Billing: store loaded with " + string.Join(", ", products));
	}

	public void purchase(string SKU){
		Debug.Log("Billing: purchase of " + SKU + " asked, nothing was paid");
	}
}

public class AndroidInventory {
	Dictionary<string, GooglePurchaseState> purchases = new Dictionary<string, GooglePurchaseState>();

	public void addPurchase(string SKU, GooglePurchaseState state){
		purchases[SKU] = state;
	}

	public bool IsProductPurchased(string SKU){
		return purchases.TryGetValue(SKU, out GooglePurchaseState state) && state == GooglePurchaseState.PURCHASED;
	}
}
