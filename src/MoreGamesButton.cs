/*
 * Opens the store's developer page in the browser when its button is used.
 */
using UnityEngine;

public class MoreGamesButton : MonoBehaviour {


	void Start () {
	
	}	

	public void OpenMoreGamesURL(){
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Lana+Cristina");
	}

}
