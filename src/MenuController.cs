/*
 * Drives the menu screens. OpenPanel shows the panel in Panels whose name matches and hides the
 * rest, and every navigation method (start menu, exit screen, game, closing the parent window)
 * ends up calling it. Start opens the start menu and uses PlayerPrefs to decide whether the rate
 * button stays visible; RateUs writes the flag that Start reads on later launches. The back key
 * opens the exit screen, which also asks the object tagged AdvertisingControllerObject for a
 * banner, and leaving that screen hides it again. Each share method logs an analytics view, sends
 * text and textureForPost to a share intent, and pulses its button's scale, which OpenPanel resets
 * to 1.
 */
using System.Collections;using System.Collections.Generic;
using UnityEngine;

public class MenuController : MonoBehaviour {

	public GameObject RateUsbutton;
	public GameObject LevelPanelParent;

	public List<GameObject> Panels;

	public Texture2D textureForPost;

	/// <summary>
	/// Set by OnApplicationPause so a resume can be told apart from other focus changes; only a
	/// resume after a recorded pause hides the navigation bar again.
	/// </summary>
	private bool gamePaused = false;
	/// <summary>
	/// Start compares this with the stored value; changing it clears the rate-button flag once, on
	/// the next launch.
	/// </summary>
	private string bundleVersion = "1.08";

	/// <summary>
	/// Runs before Start, so tracking has begun by the time Start's first OpenPanel sends a view.
	/// </summary>
	void Awake(){
		DisableSystemUI.DisableNavUI();
		SA_Singleton<AndroidGoogleAnalytics>.instance.StartTracking();
		gamePaused = false;
	}

	/// <summary>
	/// Both branches store pauseStatus; the first also re-hides the navigation bar, because it runs
	/// only when resuming (pauseStatus false) after a pause was recorded.
	/// </summary>
	void OnApplicationPause(bool pauseStatus){
		if(!pauseStatus && gamePaused){
			DisableSystemUI.DisableNavUI();
			gamePaused = pauseStatus;
		}else{
			gamePaused = pauseStatus;
		}
	}

	void Start () {
		OpenPanel("StartMenuPanel");

		// A missing key never equals the version, so a first install takes the same branch as an
		// update: the version is stored and RateUsClicked is cleared, which shows the rate button
		// again.
		string bV = PlayerPrefs.GetString("bundleVersion");
		if(!bV.Equals(bundleVersion)){
			PlayerPrefs.SetString("bundleVersion", bundleVersion);
			PlayerPrefs.SetInt("RateUsClicked", 0);
		}else{
			// Same version as the last launch: the button is hidden only if RateUs set the flag to
			// 1.
			int rUC = PlayerPrefs.GetInt("RateUsClicked");
			if(rUC == 1){
				NGUITools.SetActive(RateUsbutton, false);
			}
		}

		
	}
	
	void Update () {

		// Escape also covers the Android back key; either key opens the exit screen rather than
		// quitting.
		if(Input.GetKeyUp(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Home)){
			OpenExitGamePanel();
		}

	}

	public void ShareOnFacebook(){
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("CFS_ShareOnFacebook");
		AndroidSocialGate.StartShareIntent("Colorful Shapes", "http://goo.gl/Rx2J48 The free android app Colorful Shapes is all about offering an interactive playing platform for kids with shapes and colors and the entire milieu is set in a delightful mode, which is ample entertaining for kids and a simple but extremely interactive teaching platform for parents.", textureForPost, "");
		// After sharing, the button is found by tag and given a new TweenScale from 1.2 to 1 over
		// 0.5 s as press feedback; OpenPanel later forces its scale back to 1.
		GameObject fbButton = GameObject.FindGameObjectWithTag("SocialButton_FB");
		TweenScale ts = fbButton.AddComponent<TweenScale>();
		ts.from = new Vector3(1.2f, 1.2f, 1.2f);
		ts.to = new Vector3(1, 1, 1);
		ts.duration = 0.5f;
	}
	public void ShareOnTwitter(){
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("CFS_ShareOnTwitter");
		AndroidSocialGate.StartShareIntent("Colorful Shapes", "http://goo.gl/Rx2J48 Teach your kids Colors and Shapes with this Game!", textureForPost, "");
		GameObject fbButton = GameObject.FindGameObjectWithTag("SocialButton_T");
		TweenScale ts = fbButton.AddComponent<TweenScale>();
		ts.from = new Vector3(1.2f, 1.2f, 1.2f);
		ts.to = new Vector3(1, 1, 1);
		ts.duration = 0.5f;
	}

	public void ShareOnGooglePlus(){
		// TextEditor only puts the promotional text on the clipboard (SelectAll then Copy),
		// because the share page opened below receives only the store link.
		var te = new TextEditor();
		te.content = new GUIContent("http://goo.gl/Rx2J48 The free android app Colorful Shapes is all about offering an interactive playing platform for kids with shapes and colors and the entire milieu is set in a delightful mode, which is ample entertaining for kids and a simple but extremely interactive teaching platform for parents.");
		te.SelectAll();
		te.Copy();
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("CFS_ShareOnGooglePlus");
		Application.OpenURL ("https://plus.google.com/share?url=https://play.google.com/store/apps/details?id=com.WelroVio.LearningColorsAndShapesForToddlers");
		GameObject fbButton = GameObject.FindGameObjectWithTag("SocialButton_GP");
		TweenScale ts = fbButton.AddComponent<TweenScale>();
		ts.from = new Vector3(1.2f, 1.2f, 1.2f);
		ts.to = new Vector3(1, 1, 1);
		ts.duration = 0.5f;
	}


	/// <summary>
	/// Every panel whose name equals PanelName is activated and all others are deactivated, so an
	/// unknown name leaves every panel hidden. The LevelPanel and ParentButton tag lookups run
	/// after SetActive(true) because FindGameObjectWithTag only finds active objects.
	/// </summary>
	public void OpenPanel(string PanelName){
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("CFS_"+PanelName);
		foreach(GameObject GO in Panels){
			if(GO.name != PanelName){
				NGUITools.SetActive(GO, false);
			}else{
				NGUITools.SetActive(GO, true);
				if(PanelName == "GamePanel"){
					GameObject.FindGameObjectWithTag("LevelPanel").GetComponent<WoodBlock>().enabled = true;
				}
				// Opening any panel other than the parent panel tells the parent button to reset
				// its scale after its hold gesture. The existence check prevents a null lookup
				// when that button is inactive.
				if(PanelName != "ParentPanel" && GameObject.FindGameObjectWithTag("ParentButton")){
					GameObject.FindGameObjectWithTag("ParentButton").SendMessage("ParentWindowClosed");
				}
			}
		}

		// Resets the pulse added by the share methods; each lookup is guarded because a button on
		// a hidden panel is not found.
		if(GameObject.FindGameObjectWithTag("SocialButton_T")){
			GameObject.FindGameObjectWithTag("SocialButton_T").transform.localScale = new Vector3(1, 1, 1);
		}

		if(GameObject.FindGameObjectWithTag("SocialButton_FB")){
			GameObject.FindGameObjectWithTag("SocialButton_FB").transform.localScale = new Vector3(1, 1, 1);
		}

		if(GameObject.FindGameObjectWithTag("SocialButton_GP")){
			GameObject.FindGameObjectWithTag("SocialButton_GP").transform.localScale = new Vector3(1, 1, 1);
		}
	}

	public void OpenExitGamePanel(){
		// Asks the advertising object for a banner while the exit screen is shown;
		// CloseExitGamePanel and CloseTheGame send the matching HideBanner.
		GameObject.FindGameObjectWithTag("AdvertisingControllerObject").SendMessage("ShowBanner");
		OpenPanel("ExitGamePanel");
	}

	public void CloseExitGamePanel(){
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("ExitScreen", "ButtonClick", "BackToGame");
		GameObject.FindGameObjectWithTag("AdvertisingControllerObject").SendMessage("HideBanner");
		openStarMenu();
	}

	public void CloseTheGame(){
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("ExitScreen", "ButtonClick", "CloseTheGame");
		GameObject.FindGameObjectWithTag("AdvertisingControllerObject").SendMessage("HideBanner");
		Application.Quit();
		Debug.Log("Show Last Ad not added!");
	}

	public void StartGame(string PanelName){
		OpenPanel(PanelName);
	}
		

	public void RateUs(){
		// The flag is saved so that Start keeps the button hidden on later launches until the
		// version string changes.
		Application.OpenURL("market://details?id=com.WelroVio.LearningColorsAndShapesForToddlers");
		PlayerPrefs.SetInt("RateUsClicked", 1);
		DisableRateUsButton();
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("CFS_RateUsClicked");
	}

	public void DisableRateUsButton(){
		NGUITools.SetActive(RateUsbutton, false);
	}

	public void CloseParentPanel(){
		// Any running TweenScale is destroyed first so the new 1-to-0 shrink is the only tween on
		// the window; openStarMenu runs when the shrink finishes and hides the parent panel
		// through OpenPanel.
		if(GameObject.FindGameObjectWithTag("ParentWindow")){
			GameObject GO = GameObject.FindGameObjectWithTag("ParentWindow");
			if(GO.GetComponent<TweenScale>()){
				Destroy(GO.GetComponent<TweenScale>());
			}
			TweenScale TS = GO.AddComponent<TweenScale>();
			TS.from = new Vector3(1f, 1f, 1f);
			TS.to = new Vector3(0f, 0f, 0f);
			TS.AddOnFinished(openStarMenu);
		}
	}

	public void openStarMenu(){
		OpenPanel("StartMenuPanel");
	}

}
