using Game;
using Xunit;

/// <summary>
/// The ecosystem menu (carousel, language, back key) and progress kept across a
/// restart. Landscape 1280x752 (Tegra3): the layout is the screen. On the ecosystem menu the centred
/// card sits at (640, 426) and the side cards at (300, 426) and (980, 426); the language button's
/// 112x70 box has its top right at (1260, 20). On the level select the cards sit 72 lower: the
/// centred one at (640, 498), the next at (980, 498).
/// </summary>
[Collection("Engine")]
public class JobsMenuTests
{
	static SceneSwiper Carousel
	{
		get { return GameDriver.Get<SceneSwiper>(GameDriver.State, "ecosystemSwiper"); }
	}

	[Fact]
	public void DraggingAndTappingTheCarouselOpensAnUnlockedEcosystemButNotALockedOne()
	{
		// fc-3 and fc-4 are two trophies: the Savannah (2 needed) opens, the Rainforest (5) stays locked.
		GameDriver.Start(completedLevels: "fc-1,fc-2,fc-3,fc-4");

		// A drag of 400 px to the left moves the carousel two cards on, to the Rainforest.
		GameDriver.Run("down 900 426", "move 800 426", "move 700 426", "move 600 426", "move 500 426", "up 500 426", "wait 1");
		Assert.Equal(2, Carousel.GetRotation());
		GameDriver.Run("tap 640 426", "wait 1");
		Assert.Contains("Press locked", GameDriver.Log);
		Assert.IsType<EcosystemSelectState>(GameDriver.State);

		// The card left of centre comes to the centre; tapped there, it opens.
		GameDriver.Run("tap 300 426", "wait 1");
		Assert.Equal(1, Carousel.GetRotation());
		GameDriver.Run("tap 640 426", "wait 1");
		Assert.IsType<LevelSelectState>(GameDriver.State);
		Assert.Same(EcosystemTypes.Savannah, GameDriver.Get<EcosystemType>(GameDriver.State, "ecosystem"));
	}

	[Fact]
	public void TheLanguageButtonRebuildsTheMenuInSpanishAndBack()
	{
		GameDriver.Start();
		GameDriver.Run("tap 980 426", "wait 1");
		var english = GameDriver.State;

		GameDriver.Run("tap 1204 55", "wait 1");
		Assert.NotSame(english, GameDriver.State);
		Assert.IsType<EcosystemSelectState>(GameDriver.State);
		Assert.Equal(LocalizationLanguage.Spanish, L.CurrentLanguage);
		Assert.Equal("spanish", AmplifyStartupFlow.Language);
		Assert.Equal(1, Carousel.GetRotation());
		var spanish = GameDriver.State;

		GameDriver.Run("tap 1204 55", "wait 1");
		Assert.NotSame(spanish, GameDriver.State);
		Assert.Equal(LocalizationLanguage.English, L.CurrentLanguage);
		Assert.Equal("english", AmplifyStartupFlow.Language);
	}

	[Fact]
	public void BackOnTheEcosystemMenuOpensTheExitPrompt()
	{
		GameDriver.Start();

		// The stand-in prompt is answered yes: the game quits.
		Assert.False(Host.Program.Execute("back"));
		Assert.Contains("Exit the game?", GameDriver.Log);
	}

	[Fact]
	public void AMissionWonStaysWonAfterARestart()
	{
		// The forest's first mission, won with the F11 cheat of a debug build.
		GameDriver.Start(debug: true);
		GameDriver.Run("tap 640 426", "wait 1", "tap 640 498", "wait 2", "key F11", "wait 3");
		Assert.IsType<WinLoseState>(GameDriver.State);

		// A new run on that save: the forest's second mission is open and starts.
		GameDriver.Start(keepSave: true);
		GameDriver.Run("tap 640 426", "wait 1", "tap 980 498", "wait 1", "tap 640 498", "wait 2");
		Assert.Same(EcosystemTypes.ForestClearing.Missions[1], Assert.IsType<PuzzleState>(GameDriver.State).GetMissionType());
	}
}
