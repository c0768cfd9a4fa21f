// Stand-in for Unity Ads: a video shows (printed) and is reported finished.
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult {
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions {
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement {
		public static void Show(string placementId, ShowOptions options){
			Debug.Log("Unity Ads: video " + (placementId ?? "default") + " shown");
			options.resultCallback?.Invoke(ShowResult.Finished);
		}
	}
}
