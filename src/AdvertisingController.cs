using System.Collections.Generic;
using AudienceNetwork;
using UnityEngine;
using UnityEngine.Advertisements;

/*==================================================================*/
public class AdvertisingController : MonoBehaviour
/*==================================================================*/
{
	//--------------------------------------------------------
	// Members
	//--------------------------------------------------------	
	public bool AdMobLoaded;
	public bool AdMobBannerLoaded;
	
	private bool FacebookAdReady;
	
	public string BannersUnityId;
	public string InterstisialUnityId;
	
	InterstitialAd interstitialAd;
	
	private GoogleMobileAdBanner banner;

    //--------------------------------------------------------
    // Implementation
    //--------------------------------------------------------

	private static Dictionary<string, GoogleMobileAdBanner> _registerdBanners = null;
	    private void Awake()
    {
	    BannersUnityId = "ca-app-pub-0000000000000000/0000000000";
	    InterstisialUnityId = "ca-app-pub-0000000000000000/1111111111";
	    SA_Singleton<AndroidAdMobController>.instance.Init(BannersUnityId, InterstisialUnityId);

	    interstitialAd = new InterstitialAd("YOUR_PLACEMENT_ID");
	    interstitialAd = interstitialAd;
	    interstitialAd.Register(gameObject);
	    
	    // Set delegates to track error and interstitial state

	    interstitialAd.InterstitialAdDidLoad = () =>
	    {
		    Debug.Log("Interstitial ad loaded.");
		    FacebookAdReady = true;
	    };

	    interstitialAd.InterstitialAdDidFailWithError = (error) =>
	    {
		    Debug.Log("Interstitial ad failed to load with error: " + error);
	    };

	    interstitialAd.InterstitialAdWillLogImpression = () =>
	    {
		    Debug.Log("Interstitial ad logged impression.");
	    };
	    interstitialAd.InterstitialAdDidClick = () =>
	    {
		    Debug.Log("Interstitial ad clicked.");
	    };    
	    // Initiate load of the interstitial ad.
	    interstitialAd.LoadAd();
    }
	    
	    private void OnDestroy()
	    {
		    // Dispose of interstitial ad when the object is destroyed
		    if (interstitialAd != null) {
			    interstitialAd.Dispose();
			    FacebookAdReady = false;
		    }
	    }
    
	    private void Start()
	    {
		    AdMobLoaded = false;
		    // Ad-free players never subscribe to AdMob events or load an interstitial.
		    if (PlayerPrefs.GetInt("AdFree", 0) == 0)
		    {
			    SA_Singleton<AndroidAdMobController>.instance.SetInterstisialsUnitID(InterstisialUnityId);


			    SA_Singleton<AndroidAdMobController>.instance.OnInterstitialLoaded += OnInterstisialsLoaded;
			    SA_Singleton<AndroidAdMobController>.instance.OnInterstitialOpened += OnInterstisialsOpen;
			    SA_Singleton<AndroidAdMobController>.instance.OnInterstitialClosed += OnInterstisialsClosed;


			    SA_Singleton<AndroidAdMobController>.instance.LoadInterstitialAd();
		    }
		    
	    }
    
	    private void OnInterstisialsLoaded()
	    {
		    AdMobLoaded = true;
	    }
    
	    private void OnInterstisialsOpen()
	    {
		    // Cleared on open so ShowAdvertising does not pick AdMob again until
		    // OnInterstisialsLoaded reports the next ad.
		    AdMobLoaded = false;
		    SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Advertising", "AdMobInterstisial",
			    "AdOpened");
	    }
    
	    private void OnInterstisialsClosed()
	    {
		    // Requests the next ad as soon as this one closes, so a later ShowAdvertising call can
		    // use AdMob again.
		    SA_Singleton<AndroidAdMobController>.instance.LoadInterstitialAd();
		    SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Advertising", "AdMobInterstisial",
			    "AdClosed");
	    }
    
	    private void OnInterstisialsClicked()
	    {
		    SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Advertising", "AdMobInterstisial",
			    "AdClicked");
	    }
    
	    //Выбор какую рекламу мы будем показывать в сцене между нажатием кнопок и прочим
	    public void ShowAdvertising()
	    {
		    
		    if (PlayerPrefs.GetInt("AdFree", 0) == 0)
	        {
		    	// Fallback order is the Facebook interstitial, then the AdMob interstitial, then a
		    	// Unity Ads video. The flag is cleared right after showing so the same Facebook ad
		    	// is not shown twice, and the next one is requested.
		    	if (FacebookAdReady)
	            {
	                interstitialAd.Show();
	                FacebookAdReady = false;
	                interstitialAd.LoadAd();
	            }
	            else if (AdMobLoaded)
	            {
	                SA_Singleton<AndroidAdMobController>.instance.ShowInterstitialAd();
	                SA_Singleton<AndroidAdMobController>.instance.LoadInterstitialAd();
	            }
	            else
	            {
	                var options = new ShowOptions { resultCallback = result =>
	                {
	                    // Any result other than Finished, such as skipped or failed, is reported
	                    // with value 0.
	                    if (result == ShowResult.Finished)
	                    {
	                        SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Advertising", "UnityAds",
	                            "RewardedVideoCompleted", 1);
	                    }
	                    else
	                    {
		                    SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Advertising", "UnityAds",
			                    "RewardedVideoCompleted", 0);
	                    }
	                }};
	                Advertisement.Show(null, options);
	                
	            }    
	        }
	    }
	    
	    /// <summary>
	    /// Static, so banners outlive this controller and scene changes; created on first use.
	    /// </summary>
	    public static Dictionary<string, GoogleMobileAdBanner> registerdBanners {
		    get {
			    if (_registerdBanners == null)
			    {
				    _registerdBanners = new Dictionary<string, GoogleMobileAdBanner>();
			    }
			    return _registerdBanners;
		    }
	    }
	    
	    public string sceneBannerId {
		    // Key per scene and object, e.g. scene "Menu" with object "Ads" gives "Menu_Ads".
		    get { return Application.loadedLevelName + "_" + gameObject.name; }
	    }
	    
	    public void ShowBanner()
	    {
		    if (PlayerPrefs.GetInt("AdFree", 0) == 0)
		    {
			    var size = GADBannerSize.SMART_BANNER;
			    TextAnchor alignematn = TextAnchor.LowerCenter;
			    // Reuses the stored banner, so repeated calls never create a second one; Add would
			    // throw on a duplicate key.
			    if (registerdBanners.ContainsKey(sceneBannerId))
			    {
				    banner = registerdBanners[sceneBannerId];
				    
			    }
			    else
			    {
				    banner = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(alignematn, size);
				    registerdBanners.Add(sceneBannerId, banner);
			    }
			    
			    // A banner that is still loading shows itself when the load completes, even if
			    // HideBanner stopped that before.
			    if (banner.IsLoaded && !banner.IsOnScreen)
			    {
				    banner.Show();
				    
			    }
			    else if (!banner.IsLoaded)
			    {
				    banner.ShowOnLoad = true;
			    }
		    }
		    
	    }
	    
	    public void HideBanner()
	    {
		    // Runs even for ad-free players; with no banner stored under this key it does nothing.
		    if (registerdBanners.ContainsKey(sceneBannerId))
		    {
			    banner = registerdBanners[sceneBannerId];
			    if (banner.IsLoaded)
			    {
				    if (banner.IsOnScreen)
				    {
					    banner.Hide();
				    }
			    }
			    else
			    {
				    // Still loading, so this stops it from appearing when the load completes.
				    banner.ShowOnLoad = false;
			    }
		    }
		    
		    
	    }
}
