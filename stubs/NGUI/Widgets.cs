// Stand-in for NGUI: the widgets, the button, the drag marker and event delegates. Art is blank,
// so a sprite is its name and colour.
using System.Collections.Generic;
using UnityEngine;

public class UISprite : MonoBehaviour {
	public string spriteName;
	public Color color = Color.white;
	public int depth;
}

public class UILabel : MonoBehaviour {
	public string text;
}

/// <summary>
/// Its OnClick message runs every delegate in onClick.
/// </summary>
public class UIButton : MonoBehaviour {
	public string normalSprite;
	public List<EventDelegate> onClick = new List<EventDelegate>();

	void OnClick(){
		EventDelegate.Execute(onClick);
	}
}

/// <summary>
/// Marks what the player can drag.
/// </summary>
public class UIDragDropItem : MonoBehaviour {
}

public static class NGUITools {
	public static void SetActive(GameObject go, bool state){
		if(go){
			go.SetActive(state);
		}
	}
}

public class EventDelegate {
	public delegate void Callback();

	readonly Callback callback;

	EventDelegate(Callback callback){
		this.callback = callback;
	}

	/// <summary>
	/// Adds the callback unless the list already holds it.
	/// </summary>
	public static void Add(List<EventDelegate> list, Callback callback){
		if(!list.Exists(d => d.callback == callback)){
			list.Add(new EventDelegate(callback));
		}
	}

	public static void Execute(List<EventDelegate> list){
		foreach(EventDelegate d in list.ToArray()){
			d.callback();
		}
	}
}
