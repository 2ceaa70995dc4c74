/*
 * Checks level scripts through the scene: the truck zone, character props, the thrown object and
 * the two health bars, plus which button asks for a rewarded video.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : SceneTest
{
	[Fact]
	public void OnlyPlayerActivatesTruckAndItsBar()
	{
		scene.Run("enter:Ball");
		Assert.False(Active("Truck"));
		scene.Run("enter:Player");
		Assert.True(Active("Truck"));
		Assert.True(Active("HealthOfTheTruck"));
	}

	[Fact]
	public void SelectedCharacterPropsTurnOn()
	{
		// Only character 2's stored choices turn props on; the others stay off.
		scene.Run("SelectedChar=2", "Player2SelectedHatNo=3", "Player2SelectedWeaponNo=1");
		Assert.True(Active("Hat3"));
		Assert.True(Active("Weapon1"));
		Assert.False(Active("Hat1"));
		Assert.False(Active("Glasses1"));
	}

	[Fact]
	public void OtherCharactersPropsStayOff()
	{
		scene.Run("SelectedChar=3", "Player2SelectedHatNo=3", "Player1SelectedMaskNo=1");
		Assert.False(Active("Hat3"));
		Assert.False(Active("Mask1"));
	}

	[Fact]
	public void ThrownObjectIsPushedForward()
	{
		scene.Run();
		Rigidbody body = scene.Get<Rigidbody>("ThrownObject");
		Assert.Equal(500, body.pushedBy.z);
		Assert.Equal(ForceMode.Acceleration, body.pushedMode);
	}

	[Fact]
	public void EnemyBarFollowsHealth()
	{
		// 40 of 100 health gives a fill of 0.4.
		scene.Run("enemy:40");
		Assert.Equal(0.4f, scene.Get<Image>("EnemyHealth").fillAmount, 3);
	}

	[Fact]
	public void TruckBarFallsWithHitsOnly()
	{
		// Entering activates the truck without counting a hit; the two later entries count, and 2
		// of 10 health leaves 0.8.
		scene.Run("enter:Player");
		Assert.Equal(1f, scene.Get<Image>("HealthOfTheTruck").fillAmount);
		scene.Run("enter:Ball", "enter:Rock");
		Assert.Equal(0.8f, scene.Get<Image>("HealthOfTheTruck").fillAmount, 3);
	}

	[Fact]
	public void OnlyMediationAdButtonAsksForVideo()
	{
		// Envelop asks for no ad; only MediationAd does.
		scene.Run("Envelop", "MediationAd");
		Assert.Equal(new[] { "rewarded video" }, GoogleMobileAdsDemoScript.Inst.askedAds);
	}
}
