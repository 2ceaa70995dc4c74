using Xunit;

public class GooglePlayTests : SceneTest
{
	[Fact]
	public void CollectedCountsAreStoredWhenMissing()
	{
		scene.Run();
		Assert.Equal(new int[18], PlayerPrefsX.GetIntArray("objCollectedCount"));
	}

	[Fact]
	public void StoredCollectedCountsAreLoaded()
	{
		PlayerPrefsX.SetIntArray("objCollectedCount", new[] { 3, 4 });
		scene.Run();
		Assert.Equal(new[] { 3, 4 }, GSConfig.objCollectList);
	}
}
