// Stand-in for the Android plugin's Play Games leaderboards and achievements: kept in memory and
// printed.
using System.Collections.Generic;
using UnityEngine;

public class GooglePlayManager : SA_Singleton<GooglePlayManager> {
	public Dictionary<string, long> leaderboardScores = new Dictionary<string, long>();
	public Dictionary<string, int> achievementSteps = new Dictionary<string, int>();

	public void SubmitScore(string leaderboardId, long score){
		leaderboardScores[leaderboardId] = score;
		Debug.Log("Play Games: score " + score + " submitted to " + leaderboardId);
	}

	public void SetStepsImmediate(string achievementId, int steps){
		achievementSteps[achievementId] = steps;
		Debug.Log("Play Games: achievement " + achievementId + " at " + steps + " steps");
	}
}
