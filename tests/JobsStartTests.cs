using Game;
using Xunit;

/// <summary>
/// Job 1: the start, from the hooks through the splash to the ecosystem menu.
/// </summary>
[Collection("Engine")]
public class JobsStartTests
{
	[Fact]
	public void StartRunsTheHooksAndSplashAndShowsTheEcosystemMenuWithItsMusic()
	{
		GameDriver.Start();

		Assert.Contains("AppsFlyer: started", GameDriver.Log);
		Assert.Contains("GAME LOADER - Active Scene Changed from Splash to Game ", GameDriver.Log);
		Assert.Contains("UnityBehavior: MainState", GameDriver.Log);
		Assert.NotNull(UnityEngine.Object.FindObjectOfType(typeof(UnityEngine.EventSystems.EventSystem)));
		Assert.True(Music.Title.IsPlaying);
	}
}
