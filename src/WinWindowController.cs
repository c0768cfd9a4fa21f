/*
 * Forwards a ShowLoadedAd message to the object tagged LevelPanel.
 */
using UnityEngine;

public class WinWindowController : MonoBehaviour {

	public void SendShowAd(){

		GameObject.FindGameObjectWithTag("LevelPanel").SendMessage("ShowLoadedAd");
	}


}
