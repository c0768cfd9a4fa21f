// Stand-in for the Android plugin's singleton base: the instance is a MonoBehaviour on its own
// GameObject, made on first use (again after the scene is cleared).
using UnityEngine;

public abstract class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour, new() {
	static T _instance;

	public static T instance {
		get {
			if(_instance == null){
				_instance = new GameObject(typeof(T).Name).AddComponent<T>();
			}
			return _instance;
		}
	}
}
