// Stand-in for the Android plugin's Google Analytics: each call is printed and kept in order.
using System.Collections.Generic;
using UnityEngine;

public class AndroidGoogleAnalytics : SA_Singleton<AndroidGoogleAnalytics> {
	public List<string> sent = new List<string>();

	public void StartTracking(){
		Send("tracking started");
	}

	public void SendView(string view){
		Send("view " + view);
	}

	public void SendEvent(string category, string action, string label){
		Send("event " + category + " / " + action + " / " + label);
	}

	public void SendEvent(string category, string action, string label, long value){
		Send("event " + category + " / " + action + " / " + label + " / " + value);
	}

	void Send(string hit){
		sent.Add(hit);
		Debug.Log("Analytics: " + hit);
	}
}
