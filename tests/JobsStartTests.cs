using Game;
using Xunit;

/// <summary>
/// The start, from the hooks through the splash to the ecosystem menu.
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
		// The theme is on (its clip is missing, so nothing is heard).
		Assert.True((bool)typeof(MusicManager).GetField("themeMusicPlaying", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null));
	}
}
