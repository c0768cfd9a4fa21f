// Stand-in for the Android plugin's AdMob: an interstitial and banners, each loaded on the
// controller's next frame; showing one is printed.
using System;
using System.Collections.Generic;
using UnityEngine;

public class AndroidAdMobController : SA_Singleton<AndroidAdMobController> {
	public event Action OnInterstitialLoaded;
	public event Action OnInterstitialOpened;
	public event Action OnInterstitialClosed;

	string interstitialUnitId;
	int interstitialLoadFrame = -1;
	List<GoogleMobileAdBanner> loadingBanners = new List<GoogleMobileAdBanner>();

	/// <summary>
	/// In this stub the banner unit id is ignored, whereas the plugin uses it to request banners.
	/// </summary>
	public void Init(string bannerUnitId, string interstitialUnitId){
		this.interstitialUnitId = interstitialUnitId;
	}

	public void SetInterstisialsUnitID(string unitId){
		interstitialUnitId = unitId;
	}

	public void LoadInterstitialAd(){
		interstitialLoadFrame = Time.frameCount + 1;
	}

	/// <summary>
	/// This stub opens and closes the interstitial at once, whereas on a device it closes only when
	/// the player dismisses it.
	/// </summary>
	public void ShowInterstitialAd(){
		Debug.Log("AdMob: interstitial " + interstitialUnitId + " shown");
		OnInterstitialOpened?.Invoke();
		OnInterstitialClosed?.Invoke();
	}

	public GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size){
		GoogleMobileAdBanner banner = new GoogleMobileAdBanner(anchor, size);
		banner.loadFrame = Time.frameCount + 1;
		loadingBanners.Add(banner);
		return banner;
	}

	void Update(){
		if(interstitialLoadFrame >= 0 && Time.frameCount >= interstitialLoadFrame){
			interstitialLoadFrame = -1;
			OnInterstitialLoaded?.Invoke();
		}
		foreach(GoogleMobileAdBanner banner in loadingBanners.ToArray()){
			if(Time.frameCount >= banner.loadFrame){
				loadingBanners.Remove(banner);
				banner.Loaded();
			}
		}
	}
}

public class GoogleMobileAdBanner {
	public bool IsLoaded { get; private set; }
	public bool IsOnScreen { get; private set; }
	public bool ShowOnLoad = true;

	internal int loadFrame;
	readonly string placement;

	public GoogleMobileAdBanner(TextAnchor anchor, GADBannerSize size){
		placement = size + " at " + anchor;
	}

	internal void Loaded(){
		IsLoaded = true;
		if(ShowOnLoad){
			Show();
		}
	}

	public void Show(){
		IsOnScreen = true;
		Debug.Log("AdMob: banner " + placement + " shown");
	}

	public void Hide(){
		IsOnScreen = false;
		Debug.Log("AdMob: banner " + placement + " hidden");
	}
}
