using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start command: loads the scene and plays the rest of the host's part, the player's input
/// and the frames, one typed command a line. The tests call the same input methods.
/// </summary>
public static class Program {

	public static void Main(){
		Start();
		while(!EngineHost.quitRequested){
			Console.Write("> ");
			string line = Console.ReadLine();
			if(line == null || line.Trim() == "quit"){
				break;
			}
			try{
				Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
			}catch(Exception e){
				Console.WriteLine("Error: " + e.Message);
			}
		}
	}

	/// <summary>
	/// Loads the scene into a cleared engine and runs its first frame.
	/// </summary>
	public static void Start(){
		EngineHost.Clear();
		Scene.Build();
		EngineHost.Frame();
	}

	static void Run(string[] words){
		switch(words.Length == 0 ? "" : words[0]){
		case "":
			break;
		case "click":
			WithObject(words[1], Click);
			break;
		case "hold":
			WithObject(words[1], go => Hold(go, Seconds(words[2])));
			break;
		case "drag":
			WithObject(words[1], piece => WithObject(words[2], target => {
				if(piece.GetComponent<UIDragDropItem>()){
					Drag(piece, target);
				}else{
					Console.WriteLine(words[1] + " cannot be dragged");
				}
			}));
			break;
		case "key":
			EngineHost.PressKey(Enum.Parse<KeyCode>(words[1]));
			break;
		case "pause":
		case "resume":
			Pause(words[0] == "pause");
			break;
		case "wait":
			EngineHost.Run(Seconds(words[1]));
			break;
		case "show":
			foreach(GameObject root in EngineHost.roots){
				Show(root.transform, 0);
			}
			break;
		default:
			Console.WriteLine("Commands: click NAME, hold NAME SECONDS, drag PIECE TARGET, key Escape, key Home, pause, resume, wait SECONDS, show, quit");
			break;
		}
	}

	public static void Click(GameObject go){
		Press(go, true);
		Press(go, false);
		go.SendMessage("OnClick");
		EngineHost.Frame();
	}

	public static void Hold(GameObject go, float seconds){
		Press(go, true);
		EngineHost.Run(seconds);
		Press(go, false);
		EngineHost.Frame();
	}

	public static void Press(GameObject go, bool isDown){
		go.SendMessage("OnPress", isDown);
	}

	/// <summary>
	/// Picks the piece up, holds it for a frame as a finger would, moves it onto the target and
	/// lets go of it there.
	/// </summary>
	public static void Drag(GameObject piece, GameObject target){
		Press(piece, true);
		EngineHost.Frame();
		Vector3 delta = target.transform.position - piece.transform.position;
		piece.SendMessage("OnDrag", new Vector2(delta.x, delta.y));
		piece.transform.position = target.transform.position;
		target.SendMessage("OnDrop", piece);
		Press(piece, false);
		EngineHost.Frame();
	}

	public static void Pause(bool paused){
		EngineHost.SendToAll("OnApplicationPause", paused);
		EngineHost.Frame();
	}

	static void WithObject(string name, Action<GameObject> action){
		GameObject go = GameObject.Find(name);
		if(go){
			action(go);
		}else{
			Console.WriteLine("No active object named " + name);
		}
	}

	static float Seconds(string text){
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static void Show(Transform t, int depth){
		GameObject go = t.gameObject;
		if(!go.activeSelf){
			return;
		}
		string line = new string(' ', depth * 2) + go.name;
		if(go.tag != "Untagged"){
			line += " [" + go.tag + "]";
		}
		UISprite sprite = go.GetComponent<UISprite>();
		if(sprite){
			line += " " + sprite.spriteName + " #" + Hex(sprite.color.r) + Hex(sprite.color.g) + Hex(sprite.color.b);
		}
		UILabel label = go.GetComponent<UILabel>();
		if(label){
			line += " \"" + label.text + "\"";
		}
		line += " " + t.position;
		if(!t.localScale.Equals(new Vector3(1, 1, 1))){
			line += " scale " + t.localScale;
		}
		Console.WriteLine(line);
		for(int i = 0; i < t.childCount; i++){
			Show(t.GetChild(i), depth + 1);
		}
	}

	static string Hex(float channel){
		return Mathf.RoundToInt(channel * 255).ToString("X2");
	}

}
