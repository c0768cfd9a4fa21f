// Stand-in for Audience Network's interstitial ad: it loads at once, and showing it is printed.
using UnityEngine;

namespace AudienceNetwork {

	public class InterstitialAd {
		public FBInterstitialAdBridgeCallback InterstitialAdDidLoad;
		public FBInterstitialAdBridgeCallback InterstitialAdWillLogImpression;
		public FBInterstitialAdBridgeCallback InterstitialAdDidClick;
		public FBInterstitialAdBridgeErrorCallback InterstitialAdDidFailWithError;

		readonly string placementId;

		public InterstitialAd(string placementId){
			this.placementId = placementId;
		}

		/// <summary>
		/// The SDK ties its callbacks to the object; here there is nothing to tie.
		/// </summary>
		public void Register(GameObject gameObject){
		}

		public void LoadAd(){
			InterstitialAdDidLoad?.Invoke();
		}

		public void Show(){
			Debug.Log("Audience Network: interstitial " + placementId + " shown");
			InterstitialAdWillLogImpression?.Invoke();
		}

		public void Dispose(){
		}
	}
}
