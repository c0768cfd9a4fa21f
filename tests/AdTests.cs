/*
 * Checks when the game shows ads: interstitials between levels, the order of the ad networks, a
 * banner hidden while it loads, and the AdFree setting. Results come from what the game prints,
 * read through Printed, which also clears it, so a bare Printed() call only drops earlier output.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class AdTests : GameTest {

	static void ShowAdvertising(){
		GameObject.FindGameObjectWithTag("AdvertisingControllerObject").SendMessage("ShowAdvertising");
	}

	[Fact]
	public void AnInterstitialShowsFromLevelFiveThenEveryThreeToFiveLevels(){
		Click("PlayButton");
		List<int> adLevels = new List<int>();
		for(int level = 1; level <= 10; level++){
			PlayLevel();
			Printed();
			Click("NextLevelButton");
			// Output was cleared just before the click, so only what NextLevelButton set off is
			// searched.
			if(Printed().Contains("interstitial")){
				adLevels.Add(level);
			}
			EngineHost.Run(2f);
		}
		// A gap of three to five after level 5 lands on 8, 9 or 10, so exactly two ads fit in ten
		// levels.
		Assert.Equal(2, adLevels.Count);
		Assert.Equal(5, adLevels[0]);
		Assert.InRange(adLevels[1], 8, 10);
	}

	[Fact]
	public void AudienceNetworkGoesFirstThenAdMobThenAUnityAdsVideo(){
		EngineHost.Run(0.1f);
		ShowAdvertising();
		Assert.Contains("Audience Network: interstitial", Printed());
		ShowAdvertising();
		Assert.Contains("AdMob: interstitial", Printed());
		ShowAdvertising();
		string printed = Printed();
		Assert.Contains("Unity Ads: video", printed);
		Assert.Contains("event Advertising / UnityAds / RewardedVideoCompleted / 1", printed);
		// A frame passes after the video before the rotation is expected to begin again with
		// Audience Network.
		EngineHost.Frame();
		ShowAdvertising();
		Assert.Contains("Audience Network: interstitial", Printed());
		ShowAdvertising();
		Assert.Contains("AdMob: interstitial", Printed());
	}

	[Fact]
	public void ABannerHiddenWhileItLoadsNeverShows(){
		EngineHost.PressKey(KeyCode.Escape);
		Click("NoButton");
		EngineHost.Run(0.1f);
		GoogleMobileAdBanner banner = AdvertisingController.registerdBanners["Game_Advertising"];
		Assert.True(banner.IsLoaded);
		Assert.False(banner.IsOnScreen);
		Assert.DoesNotContain("banner", Printed());
	}

	[Fact]
	public void AnAdFreePlayerGetsNoInterstitialAndNoBanner(){
		PlayerPrefs.SetInt("AdFree", 1);
		Program.Start();
		EngineHost.Run(0.1f);
		Printed();
		ShowAdvertising();
		EngineHost.PressKey(KeyCode.Escape);
		EngineHost.Run(0.1f);
		string printed = Printed();
		Assert.DoesNotContain("interstitial", printed);
		Assert.DoesNotContain("video", printed);
		Assert.DoesNotContain("banner", printed);
	}
}
