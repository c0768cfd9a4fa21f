// Stand-in for Audience Network's interstitial ad: it loads on the next frame of the object it is
// registered with, and showing it is printed.
using UnityEngine;

namespace AudienceNetwork {

	public class InterstitialAd {
		public FBInterstitialAdBridgeCallback InterstitialAdDidLoad;
		public FBInterstitialAdBridgeCallback InterstitialAdWillLogImpression;
		public FBInterstitialAdBridgeCallback InterstitialAdDidClick;
		public FBInterstitialAdBridgeErrorCallback InterstitialAdDidFailWithError;

		readonly string placementId;
		InterstitialAdLoader loader;

		public InterstitialAd(string placementId){
			this.placementId = placementId;
		}

		/// <summary>
		/// Ties the ad to the object, whose frames report its loads.
		/// </summary>
		public void Register(GameObject gameObject){
			loader = gameObject.AddComponent<InterstitialAdLoader>();
			loader.ad = this;
		}

		public void LoadAd(){
			loader.loadFrame = Time.frameCount + 1;
		}

		public void Show(){
			Debug.Log("Audience Network: interstitial " + placementId + " shown");
			InterstitialAdWillLogImpression?.Invoke();
		}

		public void Dispose(){
		}
	}

	/// <summary>
	/// Reports a requested load on the frame after the request.
	/// </summary>
	public class InterstitialAdLoader : MonoBehaviour {
		internal InterstitialAd ad;
		internal int loadFrame = -1;

		void Update(){
			if(loadFrame >= 0 && Time.frameCount >= loadFrame){
				loadFrame = -1;
				ad.InterstitialAdDidLoad?.Invoke();
			}
		}
	}
}
