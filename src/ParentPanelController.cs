/*
 * Runs the parent settings panel: sound and vibration toggles and the remove-ads purchase.
 * Vibration and the ad-free flag are kept in PlayerPrefs. Sound state is read from the sound
 * button's sprite name and only changes AudioListener.volume. Start checks the ad-free flag
 * against the billing inventory before deciding whether to show the remove-ads button.
 */
using UnityEngine;

public class ParentPanelController : MonoBehaviour {

	GameObject SB;
	GameObject VB;

	void Start () {
		if (!GameBillingManager.isInited) {
			GameBillingManager.init();
		}

		SB = GameObject.FindGameObjectWithTag("SoundButton");
		VB = GameObject.FindGameObjectWithTag("VibrationButton");

		// The default of 0 means vibration starts off when the key was never written.
		if(PlayerPrefs.GetInt("VibrationOn", 0) == 1){
			VB.GetComponent<UISprite>().spriteName = "on";
			VB.GetComponent<UIButton>().normalSprite ="on";
		}else{
			VB.GetComponent<UISprite>().spriteName = "off";
			VB.GetComponent<UIButton>().normalSprite ="off";
		}

		// A stored ad-free flag is cleared when the inventory does not report the product as
		// purchased.
		if(!SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased("colorfulshapesadfree") && PlayerPrefs.GetInt("AdFree", 0) == 1){
			PlayerPrefs.SetInt("AdFree", 0);
		}

		if(PlayerPrefs.GetInt("AdFree", 0) == 1){
			NGUITools.SetActive(GameObject.FindGameObjectWithTag("RemoveAdsButton"), false);
		}
	}

	public void ChangeSound(){
		// The sprite name is the only record of the sound state; the change is not saved.
		if(SB.GetComponent<UISprite>().spriteName == "on"){
			AudioListener.volume = 0;
			SB.GetComponent<UISprite>().spriteName = "off";
			SB.GetComponent<UIButton>().normalSprite = "off";
			SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("ParentPanel", "Settings", "ChangeSound_OFF");
		}else{
			AudioListener.volume = 1;
			SB.GetComponent<UISprite>().spriteName = "on";
			SB.GetComponent<UIButton>().normalSprite = "on";
			SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("ParentPanel", "Settings", "ChangeSound_ON");
		}
	}

	public void ChangeVibration(){

		if(PlayerPrefs.GetInt("VibrationOn", 0) == 1){
			VB.GetComponent<UISprite>().spriteName = "off";
			VB.GetComponent<UIButton>().normalSprite = "off";
			PlayerPrefs.SetInt("VibrationOn", 0);
			SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("ParentPanel", "Settings", "ChangeVibration_OFF");
		}else{
			VB.GetComponent<UISprite>().spriteName = "on";
			VB.GetComponent<UIButton>().normalSprite = "on";
			PlayerPrefs.SetInt("VibrationOn", 1);
			SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("ParentPanel", "Settings", "ChangeVibration_ON");
		}

	}

	/// <summary>
	/// If the product is already owned, the flag is stored and the button hidden at once; otherwise
	/// the flag is set to 0 and a purchase is started.
	/// </summary>
	public void MakeAdFree(){
		if(SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased("colorfulshapesadfree")){
			PlayerPrefs.SetInt("AdFree", 1);
			NGUITools.SetActive(GameObject.FindGameObjectWithTag("RemoveAdsButton"), false);
			SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("ParentPanel", "Settings", "MakeAdFree_AlreadyPurchased");
		}else{
			PlayerPrefs.SetInt("AdFree", 0);
			GameBillingManager.purchase("colorfulshapesadfree");
			SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("ParentPanel", "Settings", "MakeAdFree");
		}
	}

}
