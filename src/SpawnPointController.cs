/*
 * Free or taken flag for a spawn point; GenerateMoveItem claims a point by setting it false.
 */
using UnityEngine;

public class SpawnPointController : MonoBehaviour {

	public bool SpawnPointStatus;

	void Start () {
		SpawnPointStatus = true;
	}

	public bool getStatus(){
		return SpawnPointStatus;
	}

	public void setStatus(bool NewStatus){
		SpawnPointStatus = NewStatus;
	}


}
