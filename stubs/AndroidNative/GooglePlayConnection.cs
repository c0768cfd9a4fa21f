// Stand-in for the Android plugin's Play Games sign-in: connect() is connecting at once and
// connected on the connection's next frame, when it tells its listeners.
using System;
using UnityEngine;

public class GooglePlayConnection : SA_Singleton<GooglePlayConnection> {
	public event Action ActionConnected;

	int connectFrame;

	public GPConnectionState state { get; private set; } = GPConnectionState.STATE_DISCONNECTED;

	public void connect(){
		if(state != GPConnectionState.STATE_CONNECTED){
			state = GPConnectionState.STATE_CONNECTING;
			connectFrame = Time.frameCount + 1;
			Debug.Log("Play Games: connecting");
		}
	}

	void Update(){
		if(state == GPConnectionState.STATE_CONNECTING && Time.frameCount >= connectFrame){
			state = GPConnectionState.STATE_CONNECTED;
			Debug.Log("Play Games: connected");
			ActionConnected?.Invoke();
		}
	}
}
