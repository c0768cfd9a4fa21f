// Stand-in for the Unity engine: time, input, saved preferences, the application and the device.
// What the device would show or do is printed, one line each.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public static class Time {
		public static float deltaTime { get { return 0.02f; } }
		public static float fixedDeltaTime { get { return 0.02f; } }
		public static float timeScale { get; set; } = 1f;
		public static int frameCount { get; internal set; }
	}

	public enum KeyCode {
		Escape,
		Home
	}

	/// <summary>
	/// A key is up and down in the one frame the host gives it.
	/// </summary>
	public static class Input {
		public static bool GetKeyUp(KeyCode key){
			return EngineHost.key == key;
		}

		public static bool GetKeyDown(KeyCode key){
			return EngineHost.key == key;
		}
	}

	/// <summary>
	/// Saved to a file in the working directory at each change, so the next start sees it.
	/// </summary>
	public static class PlayerPrefs {
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, object> prefs;

		static Dictionary<string, object> Prefs {
			get {
				if(prefs == null){
					prefs = new Dictionary<string, object>();
					if(File.Exists(FileName)){
						foreach(string line in File.ReadAllLines(FileName)){
							string[] p = line.Split('\t', 3);
							prefs[p[0]] = p[1] == "int" ? int.Parse(p[2]) : p[2];
						}
					}
				}
				return prefs;
			}
		}

		public static int GetInt(string key, int defaultValue = 0){
			return Prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		}

		public static string GetString(string key, string defaultValue = ""){
			return Prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
		}

		public static void SetInt(string key, int value){
			Prefs[key] = value;
			Save();
		}

		public static void SetString(string key, string value){
			Prefs[key] = value;
			Save();
		}

		public static void DeleteAll(){
			Prefs.Clear();
			Save();
		}

		static void Save(){
			File.WriteAllLines(FileName, prefs.Select(p => p.Key + "\t" + (p.Value is int ? "int" : "string") + "\t" + p.Value));
		}
	}

	public static class Application {
		public static string loadedLevelName { get; set; } = "";

		public static void OpenURL(string url){
			Console.WriteLine("Open URL: " + url);
		}

		/// <summary>
		/// Also stops the host.
		/// </summary>
		public static void Quit(){
			Console.WriteLine("Application quit");
			EngineHost.quitRequested = true;
		}
	}

	public static class Debug {
		public static void Log(object message){
			Console.WriteLine(message);
		}
	}

	public static class Screen {
		static bool full;

		/// <summary>
		/// On Android, true is immersive mode: the navigation bar is hidden, printed each time.
		/// </summary>
		public static bool fullScreen {
			get { return full; }
			set {
				full = value;
				if(value){
					Console.WriteLine("Navigation bar hidden");
				}
			}
		}
	}

	public static class Handheld {
		public static void Vibrate(){
			Console.WriteLine("Vibrate");
		}
	}

	public class AudioClip : Object {
	}

	public static class AudioListener {
		public static float volume { get; set; } = 1;
	}

	/// <summary>
	/// Plays at the listener's volume: at 0 a played sound is printed as not heard.
	/// </summary>
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool playOnAwake = true;
		public bool loop;
		public float volume = 1;

		public bool isPlaying { get; private set; }

		public void Play(){
			isPlaying = true;
			Console.WriteLine("Play sound: " + clip.name + Muted());
		}

		public void Stop(){
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip oneShot){
			Console.WriteLine("Play sound once: " + oneShot.name + Muted());
		}

		static string Muted(){
			return AudioListener.volume == 0 ? " (muted)" : "";
		}
	}

	public class Light : Behaviour {
	}

	public class Texture2D : Object {
	}

	public enum TextAnchor {
		LowerCenter
	}

	public class GUIContent {
		public string text;

		public GUIContent(string text){
			this.text = text;
		}
	}

	public static class GUIUtility {
		public static string systemCopyBuffer { get; set; } = "";
	}

	/// <summary>
	/// Copy puts the selected text on the clipboard.
	/// </summary>
	public class TextEditor {
		public GUIContent content = new GUIContent("");
		bool selected;

		public void SelectAll(){
			selected = true;
		}

		public void Copy(){
			if(selected){
				GUIUtility.systemCopyBuffer = content.text;
			}
		}
	}
}
