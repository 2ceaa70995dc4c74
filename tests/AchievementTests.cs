/*
 * Drives the achievement page through scene commands and checks the sprites, visibility, prices,
 * alert count, ads and purchase requests that result. SceneTest gives each test a fresh scene and
 * reset statics, and GoogleIAB and GoogleMobileAdsDemoScript record each SKU and ad asked for.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AchievementTests : SceneTest
{
	string Sprite(string name)
	{
		return scene.Get<Image>(name).sprite.name;
	}

	[Fact]
	public void ProgressTurnsAchievementsAchieved()
	{
		// Given only prefs, Run sets them and then starts the scene; 11 levels and LiftAch 1 turn
		// seven achievements Achieved and leave four Pending.
		scene.Run("UnLockedLevels=11", "LiftAch=1");
		foreach(string ach in new[] { "Ach1", "Ach2", "Ach3", "Ach4", "Ach5", "Ach6", "Ach8" })
			Assert.Equal("Achieved", Sprite(ach));
		foreach(string ach in new[] { "Ach7", "Ach9", "Ach10", "Ach11" })
			Assert.Equal("Pending", Sprite(ach));
	}

	[Fact]
	public void ShopHidesWhatIsOwnedAndShowsStoredPrices()
	{
		scene.Run("NoAdsDone=true", "UnLockedLevels=25", "SKU_10_ID_PLACEHOLDER=0.99");
		Assert.False(Active("NoAdsBuy"));
		Assert.False(Active("UnLockAllLevelsBuy"));
		Assert.Equal("0.99", scene.Get<Text>("PowerLiftPrice").text);
		Assert.Equal("BUY", scene.Get<Text>("NoAdsPrice").text);
	}

	[Fact]
	public void AlertShowsAgainAtFiftyTicksAndCountingStops()
	{
		scene.Run();
		Assert.True(Active("AlertIcon"));
		scene.Run("Envelop", "Close");
		Assert.False(Active("AlertIcon"));
		// At 49, one second of waiting is enough to show the icon again; the second after leaves
		// the count at 0.
		AchievementScript.AlertCount = 49;
		scene.Run("wait:1");
		Assert.True(Active("AlertIcon"));
		scene.Run("wait:1");
		Assert.Equal(0, AchievementScript.AlertCount);
	}

	[Fact]
	public void EnvelopeOpensAndCloseShowsThePageAdOnce()
	{
		scene.Run("TempForEnveHelp=1", "Envelop");
		Assert.True(Active("AchievementPage"));
		Assert.False(Active("TaskObj"));
		// The second Close asks for no second ad.
		scene.Run("Close", "Close");
		Assert.False(Active("AchievementPage"));
		Assert.Equal(1, AchievementScript.AlertCount);
		Assert.Equal(new[] { "interstitial" }, GoogleMobileAdsDemoScript.Inst.askedAds);
		Assert.Equal(1, PlayerPrefs.GetInt("TempAd1"));
		Assert.Equal(2, PlayerPrefs.GetInt("TempForEnveHelp"));
	}

	[Fact]
	public void NoPageAdOnceNoAdsIsBought()
	{
		scene.Run("NoAdsDone=true", "TempForEnveHelp=1", "Envelop", "Close");
		Assert.Empty(GoogleMobileAdsDemoScript.Inst.askedAds);
	}

	[Fact]
	public void EachBuyButtonAsksForItsOwnSkuAndNothingIsBought()
	{
		scene.Run("NoAdsBuy", "AllLevelsBuy", "AllPlayersBuy", "FreshCrewPack", "PowerLiftPack");
		string[] skus = InAppPurchaseManager.allSkus;
		// The buttons map to SKU indexes 0, 1, 2, 8 and 9; GoogleIAB never pays here, so NoAdsDone
		// stays empty.
		Assert.Equal(new[] { skus[0], skus[1], skus[2], skus[8], skus[9] }, GoogleIAB.askedSkus);
		Assert.Equal("", PlayerPrefs.GetString(gameConfigs.NoAdsDone));
		Assert.True(Active("NoAdsBuy"));
	}
}
