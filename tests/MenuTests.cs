using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void LockIconHidesOnceTheLevelIsUnlocked()
	{
		PlayerPrefs.SetInt("levlok", 3);
		Host.AddScene(99, "locks", () =>
		{
			new GameObject("lock 3").AddComponent<CarLocked>().p = 3;
			new GameObject("lock 4").AddComponent<CarLocked>().p = 4;
		});
		Host.Load(99);
		Host.Frame();
		Assert.False(Find("lock 3").activeSelf);
		Assert.True(Find("lock 4").activeSelf);
	}
}
