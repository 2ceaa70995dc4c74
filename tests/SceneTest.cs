using System;
using Prime31;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test gets a new scene of the example and starts from a clean slate of the game's static state.
public abstract class SceneTest : IDisposable
{
	protected readonly Scene scene = new Scene();

	protected SceneTest()
	{
		PlayerPrefs.DeleteAll();
		AchievementScript.AlertCount = 0;
		CountForTruckHit.NoOfHits = 0;
		GSConfig.isSignG = false;
		GSConfig.objCollectList = new int[18];
		gameConfigs.ForMobile = true;
		GameConfigs2015.ShowAchievementsOnSignIn = GameConfigs2015.ShowLeaderBoardsOnSignIn = GameConfigs2015.ShowSavedGamessOnSignIn = false;
		PlayGameServices.signOut();
		PlayGameServices.refuseSignIn = false;
		PlayGameServices.asked.Clear();
		PlayGameServices.snapshots.Clear();
		GoogleIAB.askedSkus.Clear();
		GoogleMobileAdsDemoScript.Inst.askedAds.Clear();
	}

	// The scene is unloaded after the test, as the engine does: its objects are disabled.
	public void Dispose()
	{
		scene.Objects.ForEach(o => o.SendMessage("OnDisable"));
	}

	protected bool Active(string name)
	{
		return scene.Find(name).activeSelf;
	}
}
