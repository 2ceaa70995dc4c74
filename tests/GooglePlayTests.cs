/*
 * Checks the scene's Google Play work through PlayGameServices, which records each request:
 * sign-in, requests held until sign-in, achievement unlocks, saved games and the collected counts
 * kept with PlayerPrefsX. Commands are GSConfig's public static methods, called by name through
 * Scene.Run.
 */
using System.Text;
using Prime31;
using UnityEngine;
using Xunit;

public class GooglePlayTests : SceneTest
{
	[Fact]
	public void CollectedCountsAreStoredWhenMissing()
	{
		scene.Run();
		// A first run with nothing stored leaves 18 zeros stored.
		Assert.Equal(new int[18], PlayerPrefsX.GetIntArray("objCollectedCount"));
	}

	[Fact]
	public void StoredCollectedCountsAreLoaded()
	{
		PlayerPrefsX.SetIntArray("objCollectedCount", new[] { 3, 4 });
		scene.Run();
		Assert.Equal(new[] { 3, 4 }, GSConfig.objCollectList);
	}

	[Fact]
	public void SignInSetsIsSignGAndServesTheWaitingRequest()
	{
		// The leaderboard request waits for sign-in and is served just after authenticate.
		scene.Run("ShowLeaderBoard");
		Assert.True(GSConfig.isSignG);
		Assert.Equal(new[] { "authenticate", "showLeaderboard " + GSConfig.LeaderBoardID }, PlayGameServices.asked);
	}

	[Fact]
	public void RefusedSignInShowsNothing()
	{
		PlayGameServices.refuseSignIn = true;
		scene.Run("ShowAchievements");
		Assert.False(GSConfig.isSignG);
		Assert.Equal(new[] { "authenticate" }, PlayGameServices.asked);
	}

	[Fact]
	public void AchievementsShowAfterSignInThenAtOnce()
	{
		// The first call signs in first; the second, already signed in, shows at once.
		scene.Run("ShowAchievements", "ShowAchievements");
		Assert.Equal(new[] { "authenticate", "showAchievements", "showAchievements" }, PlayGameServices.asked);
	}

	[Fact]
	public void ProgressUnlocksAchievementsOnMobileOnly()
	{
		scene.Run("UnLockedLevels=11", "CheckAchievments");
		Assert.Equal(new[] { GSConfig.ACH_1, GSConfig.ACH_2, GSConfig.ACH_3, GSConfig.ACH_5, GSConfig.ACH_6, GSConfig.ACH_8 },
			PlayGameServices.asked.ConvertAll(a => a.Replace("unlockAchievement ", "")));
		PlayGameServices.asked.Clear();
		// With ForMobile off, the same progress unlocks nothing.
		gameConfigs.ForMobile = false;
		scene.Run("CheckAchievments");
		Assert.Empty(PlayGameServices.asked);
	}

	[Fact]
	public void SavedGameLoadsBack()
	{
		// Saves 1200 and 350, overwrites them with 5 and 0, then ShowSavedGames loads the snapshot
		// back into PlayerPrefs.
		scene.Run("bestDistance=1200", "totalCoins=350", "SaveMyDataSavedGames", "bestDistance=5", "totalCoins=0", "ShowSavedGames");
		Assert.Equal("1200_350_1", Encoding.UTF8.GetString(PlayGameServices.snapshots["trainsimSavedKey"]));
		Assert.Contains("showSnapshotList Saved Game Progress..", PlayGameServices.asked);
		Assert.Equal(1200, PlayerPrefs.GetInt("bestDistance"));
		Assert.Equal(350, PlayerPrefs.GetInt("totalCoins"));
	}
}
