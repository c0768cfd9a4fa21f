/*
 * Checks the start menu: what is shown at start, full screen after a pause, the share and link
 * buttons, and the exit panel that Escape or Home opens with its banner. Program.Start restarts
 * the scene and keeps PlayerPrefs, which is how a saved choice is checked.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest {

	[Fact]
	public void TheStartMenuOpensWithTheNavigationBarHiddenAndRateUsShowsAgainOnANewVersion(){
		Assert.True(GameObject.Find("StartMenuPanel"));
		Assert.False(GameObject.Find("GamePanel"));
		Assert.False(GameObject.Find("ParentPanel"));
		Assert.False(GameObject.Find("ExitGamePanel"));
		Assert.True(Screen.fullScreen);
		// Analytics must have sent exactly these two entries, in this order.
		Assert.Equal(new[] { "tracking started", "view CFS_StartMenuPanel" }, SA_Singleton<AndroidGoogleAnalytics>.instance.sent);

		Click("RateUsButton");
		// After a restart the clicked rate-us button stays hidden until the stored bundleVersion
		// changes.
		Program.Start();
		Assert.False(GameObject.Find("RateUsButton"));
		PlayerPrefs.SetString("bundleVersion", "1.07");
		Program.Start();
		Assert.True(GameObject.Find("RateUsButton"));
	}

	[Fact]
	public void ResumingAfterAPauseHidesTheNavigationBarAgain(){
		Screen.fullScreen = false;
		Program.Pause(true);
		Assert.False(Screen.fullScreen);
		Program.Pause(false);
		Assert.True(Screen.fullScreen);
	}

	[Fact]
	public void ShareButtonsShareAndPulseAndLinksOpenTheirPages(){
		Click("SocialButton_FB");
		string printed = Printed();
		Assert.Contains("Share intent", printed);
		Assert.Contains("[picture]", printed);
		// Right after a click the button is pulsed to between 1.1 and 1.2, and it is back to 1
		// after 0.5 s.
		Assert.InRange(GameObject.Find("SocialButton_FB").transform.localScale.x, 1.1f, 1.2f);
		EngineHost.Run(0.5f);
		Assert.Equal(1, GameObject.Find("SocialButton_FB").transform.localScale.x);

		Click("SocialButton_T");
		Assert.Contains("Share intent", Printed());
		Click("SocialButton_GP");
		Assert.StartsWith("http://goo.gl/Rx2J48 ", GUIUtility.systemCopyBuffer);
		Assert.Contains("Open URL: https://plus.google.com/share?url=", Printed());
		Click("RateUsButton");
		Assert.Contains("Open URL: market://details?id=", Printed());
		Assert.False(GameObject.Find("RateUsButton"));
		Click("MoreGamesButton");
		Assert.Contains("Open URL: https://play.google.com/store/apps/developer?id=", Printed());
	}

	[Fact]
	public void BackAndHomeOpenTheExitPanelWithABannerThatNoAndYesHide(){
		EngineHost.PressKey(KeyCode.Escape);
		Assert.True(GameObject.Find("ExitGamePanel"));
		// The banner is only reported shown after a frame has run.
		EngineHost.Frame();
		Assert.Contains("banner SMART_BANNER at LowerCenter shown", Printed());
		Click("NoButton");
		Assert.Contains("banner SMART_BANNER at LowerCenter hidden", Printed());
		Assert.True(GameObject.Find("StartMenuPanel"));

		EngineHost.PressKey(KeyCode.Home);
		Assert.Contains("banner SMART_BANNER at LowerCenter shown", Printed());
		Click("YesButton");
		Assert.Contains("banner SMART_BANNER at LowerCenter hidden", Printed());
		// Yes asks the engine to quit.
		Assert.True(EngineHost.quitRequested);
	}
}
