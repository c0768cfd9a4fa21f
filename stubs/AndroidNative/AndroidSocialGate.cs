// Stand-in for the Android plugin's share intent: the share is printed.
using UnityEngine;

public static class AndroidSocialGate {
	public static void StartShareIntent(string caption, string message, Texture2D texture, string packageNamePattern){
		Debug.Log("Share intent \"" + caption + "\": " + message + (texture ? " [picture]" : "") + (packageNamePattern == "" ? "" : " to " + packageNamePattern));
	}
}
