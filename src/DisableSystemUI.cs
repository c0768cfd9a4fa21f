using UnityEngine;

/// <summary>
/// Hides the Android navigation bar by putting the app in immersive full screen.
/// </summary>
public static class DisableSystemUI {

	public static void DisableNavUI(){
		Screen.fullScreen = true;
	}

}
