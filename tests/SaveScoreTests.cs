/*
 * Checks saving the score to Google Play: after level 1 the save button signs in and submits a
 * score and an achievement step of 1. Once signed in, the next won level submits 2 by itself, with
 * no save button shown.
 */
using UnityEngine;
using Xunit;

public class SaveScoreTests : GameTest {

	[Fact]
	public void TheSaveButtonSignsInAndSubmitsThenLaterLevelsSubmitAtOnce(){
		GooglePlayManager playGames = SA_Singleton<GooglePlayManager>.instance;
		Click("PlayButton");
		PlayLevel();
		Assert.False(GooglePlayServicesController.isUserConnected());
		Click("SaveHighscoreButton");
		EngineHost.Run(0.6f);
		Assert.False(GameObject.FindGameObjectWithTag("SaveHighscoreButton"));
		Assert.True(GooglePlayServicesController.isUserConnected());
		Assert.Equal(1, playGames.leaderboardScores[GooglePlayServicesController.LeaderboardId]);
		Assert.Equal(1, playGames.achievementSteps[GooglePlayServicesController.AchievementId]);

		Click("NextLevelButton");
		EngineHost.Run(2f);
		PlayLevel();
		Assert.False(GameObject.FindGameObjectWithTag("SaveHighscoreButton"));
		Assert.Equal(2, playGames.leaderboardScores[GooglePlayServicesController.LeaderboardId]);
	}
}
