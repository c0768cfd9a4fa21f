// Stand-in for the Unity engine: the player loop that the host drives, frame by frame.
using System.Collections.Generic;

namespace UnityEngine {

	/// <summary>
	/// Runs the frames: pending Starts, FixedUpdate, Update, then the deferred destroys. A frame is
	/// 0.02 s of game time.
	/// </summary>
	public static class EngineHost {
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<Object> pendingDestroys = new List<Object>();
		internal static KeyCode? key;

		public static bool quitRequested { get; internal set; }

		public static IEnumerable<GameObject> roots {
			get { return objects.FindAll(go => go.activeInHierarchy && go.transform.parent == null); }
		}

		public static void Frame(){
			Time.frameCount++;
			foreach(MonoBehaviour mb in behaviours.ToArray()){
				if(!mb.started && mb.isActiveAndEnabled){
					mb.started = true;
					mb.Call("Start");
				}
			}
			foreach(string step in new[] { "FixedUpdate", "Update" }){
				foreach(MonoBehaviour mb in behaviours.ToArray()){
					if(mb.started && mb.isActiveAndEnabled){
						mb.Call(step);
					}
				}
			}
			key = null;
			FlushDestroys();
		}

		/// <summary>
		/// Runs frames for that much game time, or until the application quits.
		/// </summary>
		public static void Run(float seconds){
			for(int i = Mathf.RoundToInt(seconds / Time.deltaTime); i > 0 && !quitRequested; i--){
				Frame();
			}
		}

		/// <summary>
		/// Gives the key for one frame.
		/// </summary>
		public static void PressKey(KeyCode pressed){
			key = pressed;
			Frame();
		}

		/// <summary>
		/// Sends the message to every script of every active object, as the engine does for
		/// OnApplicationPause.
		/// </summary>
		public static void SendToAll(string methodName, object value){
			foreach(GameObject go in objects.ToArray()){
				go.SendMessage(methodName, value);
			}
		}

		public static void FlushDestroys(){
			while(pendingDestroys.Count > 0){
				Object[] pending = pendingDestroys.ToArray();
				pendingDestroys.Clear();
				foreach(Object o in pending){
					o.Kill();
				}
			}
			objects.RemoveAll(go => go.destroyed);
			behaviours.RemoveAll(mb => mb.destroyed);
		}

		/// <summary>
		/// Empties the scene and sets the device back as at a fresh start.
		/// </summary>
		public static void Clear(){
			foreach(GameObject go in objects.ToArray()){
				go.Kill();
			}
			objects.Clear();
			behaviours.Clear();
			pendingDestroys.Clear();
			key = null;
			quitRequested = false;
			Time.frameCount = 0;
			Screen.fullScreen = false;
			AudioListener.volume = 1;
			GUIUtility.systemCopyBuffer = "";
		}
	}
}
