using UnityEngine;

/// <summary>
/// Saves the number of finished levels to the Play Games leaderboard and incremental achievement,
/// signing the player in first when needed.
/// </summary>
public static class GooglePlayServicesController {

	public const string LeaderboardId = "CgkI000000000000EAIQAA";
	public const string AchievementId = "CgkI000000000000EAIQAQ";

	public static bool isUserConnected(){
		return SA_Singleton<GooglePlayConnection>.instance.state == GPConnectionState.STATE_CONNECTED;
	}

	/// <summary>
	/// When not signed in, the score is submitted once the connection succeeds.
	/// </summary>
	public static void SaveUserScoreAndAchievementsInBackground(int level){
		if(isUserConnected()){
			SubmitScoreAndAchievements(level);
		}else{
			GooglePlayConnection connection = SA_Singleton<GooglePlayConnection>.instance;
			System.Action onConnected = null;
			onConnected = () => {
				connection.ActionConnected -= onConnected;
				SubmitScoreAndAchievements(level);
			};
			connection.ActionConnected += onConnected;
			connection.connect();
		}
	}

	static void SubmitScoreAndAchievements(int level){
		SA_Singleton<GooglePlayManager>.instance.SubmitScore(LeaderboardId, level);
		SA_Singleton<GooglePlayManager>.instance.SetStepsImmediate(AchievementId, level);
	}

}
