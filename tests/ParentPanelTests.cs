/*
 * Checks the parents' panel, which opens only when ParentButton is held about two seconds: its
 * open and close animations, the sound and vibration toggles, and the remove-ads purchase.
 * OpenParentPanel holds for 2.1 s, just past that.
 */
using UnityEngine;
using Xunit;

public class ParentPanelTests : GameTest {

	static void OpenParentPanel(){
		Program.Hold(GameObject.Find("ParentButton"), 2.1f);
	}

	[Fact]
	public void HoldingTheParentButtonTwoSecondsOpensTheWindowAndCloseShrinksItBackToTheMenu(){
		GameObject button = GameObject.Find("ParentButton");
		// A 1.9 s hold must not open the panel, even with a frame after it.
		Program.Hold(button, 1.9f);
		EngineHost.Frame();
		Assert.False(GameObject.Find("ParentPanel"));

		Program.Press(button, true);
		EngineHost.Run(1.5f);
		// After 1.5 s held, the button's scale is expected to be 1.5/1.6, about 0.94, to two
		// places.
		Assert.Equal(1.5 / 1.6, button.transform.localScale.x, 2);
		EngineHost.Run(0.6f);
		Program.Press(button, false);
		Assert.True(GameObject.Find("ParentPanel"));
		Assert.False(GameObject.Find("StartMenuPanel"));
		GameObject window = GameObject.Find("ParentWindow");
		EngineHost.Run(0.5f);
		// The window grows in: between 0.4 and 0.6 at 0.5 s, and full size by 1.1 s.
		Assert.InRange(window.transform.localScale.x, 0.4f, 0.6f);
		EngineHost.Run(0.6f);
		Assert.Equal(new Vector3(1, 1, 1), window.transform.localScale);

		Click("CloseButton");
		EngineHost.Run(1f);
		Assert.Equal(new Vector3(0, 0, 0), window.transform.localScale);
		Assert.True(GameObject.Find("StartMenuPanel"));
		Assert.False(GameObject.Find("ParentPanel"));
		Assert.Equal(new Vector3(1, 1, 1), button.transform.localScale);
	}

	[Fact]
	public void SoundAndVibrationToggleAndVibrationIsSaved(){
		OpenParentPanel();
		Click("SoundButton");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("off", GameObject.Find("SoundButton").GetComponent<UISprite>().spriteName);
		Click("SoundButton");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("on", GameObject.Find("SoundButton").GetComponent<UISprite>().spriteName);

		Click("VibrationButton");
		Assert.Equal("on", GameObject.Find("VibrationButton").GetComponent<UISprite>().spriteName);
		// Vibration starts off with cleared PlayerPrefs, and its on state must survive a restart.
		Program.Start();
		OpenParentPanel();
		Assert.Equal("on", GameObject.Find("VibrationButton").GetComponent<UISprite>().spriteName);
		Click("VibrationButton");
		Assert.Equal(0, PlayerPrefs.GetInt("VibrationOn"));
	}

	[Fact]
	public void RemoveAdsStaysUnpaidUntilThePurchaseIsInTheInventory(){
		PlayerPrefs.SetInt("AdFree", 1);
		Program.Start();
		OpenParentPanel();
		// A stored AdFree of 1 is reset to 0 once the panel opens with no purchase in the
		// inventory.
		Assert.Equal(0, PlayerPrefs.GetInt("AdFree"));
		Assert.Contains("Billing: store loaded with " + GameBillingManager.AdFreeSKU, Printed());

		Click("RemoveAdsButton");
		Assert.Contains("Billing: purchase of " + GameBillingManager.AdFreeSKU + " asked, nothing was paid", Printed());
		Assert.Equal(0, PlayerPrefs.GetInt("AdFree"));
		Assert.True(GameObject.Find("RemoveAdsButton"));

		SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.addPurchase(GameBillingManager.AdFreeSKU, GooglePurchaseState.PURCHASED);
		Click("RemoveAdsButton");
		Assert.Equal(1, PlayerPrefs.GetInt("AdFree"));
		Assert.False(GameObject.Find("RemoveAdsButton"));
	}
}
