using System.Linq;
using Game;
using Impeller;
using PriveTec.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The graph and food-web screen, the portrait layouts and the orientation
/// controller, and the debug build's console and cheat keys.
/// </summary>
[Collection("Engine")]
public class JobsScreensTests
{
	/// <summary>
	/// On the 1280x752 menu, opens the Appalachian Forest and its fourth mission, "Ecosystem"
	/// (fc-4, the first without a tutorial; the save has fc-1..fc-3), and dismisses its fact card.
	/// </summary>
	static void EnterForestEcosystemMission()
	{
		GameDriver.Run(
			"tap 640 376", "wait 1",                 // the centred ecosystem card
			"tap 980 498", "wait 0.5",               // the right neighbour of the centred mission (centre 640 498, 340 apart) scrolls to it
			"tap 980 498", "wait 0.5",
			"tap 980 498", "wait 0.5",
			"tap 640 498", "wait 2",                 // the centred mission: fc-4
			"tap 640 376", "wait 1");                // anywhere: dismisses the fact card
		Assert.Equal("fc-4", GameDriver.Get<MissionType>(GameDriver.State, "mission").SaveID);
	}

	[Fact]
	public void GraphShowsThePopulationsAndAFactCardThenContinuesToLevelSelect()
	{
		GameDriver.Start("fc-1,fc-2,fc-3", debug: true);
		EnterForestEcosystemMission();
		GameDriver.Run("key F11", "wait 3", "tap 640 376", "wait 2");

		var graph = Assert.IsType<GraphState>(GameDriver.State);
		var data = GameDriver.Get<PuzzleGraph>(graph, "graphData");
		// The mission spawns 8 rabbits and 3 foxes; the forest's squirrels and hawks have no line.
		Assert.Equal(new[] { 8 }, data.Populations[PuzzleTileTypes.Rabbit]);
		Assert.Equal(new[] { 3 }, data.Populations[PuzzleTileTypes.Fox]);
		Assert.Empty(data.Populations[PuzzleTileTypes.Hawk]);
		Assert.Matches("^The (rabbit|fox) population peaked\nat [83] on the 0th turn\\.$", data.MakeObservation().Value.Text);

		GameDriver.Run("tap 158 426", "wait 1");     // the rabbit in the food web
		Assert.Equal(PuzzleTileTypes.Rabbit, GameDriver.Get<Maybe<PuzzleTileType>>(graph, "factCardAnimal").Value);
		Assert.True(graph.displayFactCard);
		Assert.Contains("Gsl boundary event: readingStart close text Rabbit", GameDriver.Log);
		GameDriver.Run("tap 640 376", "wait 1");     // anywhere: the card flies out
		Assert.False(graph.displayFactCard);

		GameDriver.Run("tap 1198 168", "wait 1");    // Continue, top right (1122,110 + 153x116)
		var levels = Assert.IsType<LevelSelectState>(GameDriver.State);
		Assert.Equal(3, GameDriver.Get<SceneSwiper>(levels, "levelSwiper").GetRotation());
	}

	[Fact]
	public void PortraitScreensBuildAndTakeTapsOnTheirButtons()
	{
		GameDriver.Start("fc-1,fc-2,fc-3", portrait: true, debug: true);
		Assert.True(UnityBehavior.isPortrait);

		GameDriver.Run("tap 270 530", "wait 1");     // the centred ecosystem card (centre 270,480 + 50)
		Assert.IsType<LevelSelectState>(GameDriver.State);
		// The centred card's hit region spans the whole width here, so two swipes left reach fc-4.
		GameDriver.Run("down 500 530", "move 40 530", "up 40 530", "wait 0.5",
			"down 500 530", "move 270 530", "up 270 530", "wait 0.5",
			"tap 270 530", "wait 2", "tap 270 480", "wait 1");
		Assert.IsType<PuzzleState>(GameDriver.State);

		GameDriver.Run("tap 76 50", "wait 2");       // the portrait-only exit button, top left (20,15 + 112x70)
		Assert.IsType<LevelSelectState>(GameDriver.State);
		GameDriver.Run("tap 270 530", "wait 2", "tap 270 480", "wait 1", "key F11", "wait 3");
		Assert.IsType<WinLoseState>(GameDriver.State);

		GameDriver.Run("tap 270 480", "wait 2");     // the postcard, centred and scaled to 60%
		var graph = Assert.IsType<GraphState>(GameDriver.State);
		GameDriver.Run("tap 332 197", "wait 1");     // the rabbit in the turned food web
		Assert.Equal(PuzzleTileTypes.Rabbit, GameDriver.Get<Maybe<PuzzleTileType>>(graph, "factCardAnimal").Value);
		GameDriver.Run("tap 460 595", "wait 1");     // Continue (390,537 + 153x116)
		Assert.IsType<LevelSelectState>(GameDriver.State);
	}

	[Fact]
	public void OrientationControllerLocksATabletToLandscapeAndLeavesAPhoneAlone()
	{
		Screen.orientation = ScreenOrientation.Portrait;
		Screen.autorotateToPortrait = true;
		GameDriver.Start(dpi: "320");                // 1280x752 at 320 dpi: 4.6 inches
		Assert.Equal(ScreenOrientation.Portrait, Screen.orientation);
		Assert.True(Screen.autorotateToPortrait);
		Assert.NotNull(Object.FindObjectOfType(typeof(OrientationController)));

		GameDriver.Start(width: 2048, height: 1536, dpi: "264");   // 9.7 inches; Start checks the game still runs
		Assert.Equal(ScreenOrientation.AutoRotation, Screen.orientation);
		Assert.False(Screen.autorotateToPortrait);
		Assert.False(Screen.autorotateToPortraitUpsideDown);
		Assert.True(Screen.autorotateToLandscapeLeft);
		Assert.True(Screen.autorotateToLandscapeRight);
		Assert.Null(Object.FindObjectOfType(typeof(OrientationController)));
	}

	[Fact]
	public void DebugConsoleOfTheHostRunsCommandsInTheGame()
	{
		GameDriver.Start(debug: true);
		var console = (ConsoleView)Object.FindObjectOfType(typeof(ConsoleView));
		var output = GameDriver.Get<Text>(console, "output");
		var input = GameDriver.Get<InputField>(console, "input");
		Assert.Contains("UnityBehavior: EcosystemSelectState", output.text.Split('\n'));

		GameDriver.Run("type he", "key Tab");
		Assert.Equal("help", input.text);
		GameDriver.Run("key Return", "type echo hi", "key Return");
		var lines = output.text.Split('\n');
		Assert.Contains("<b>clear</b>", lines);
		Assert.Equal("<b>hi</b>", lines.Last());

		GameDriver.Run("type clear", "key Return");
		Assert.Equal(string.Empty, output.text);
	}

	[Fact]
	public void CheatKeysStallLoseAndWinAPuzzleInADebugBuild()
	{
		GameDriver.Start("fc-1,fc-2,fc-3", debug: true);
		EnterForestEcosystemMission();
		var puzzle = (PuzzleState)GameDriver.State;
		var graphData = GameDriver.Get<PuzzleGraph>(puzzle, "graphData");

		// F7 starts the no-move stall early: the death spiral advances turns with no match made.
		GameDriver.Run("key F7", "wait 0.5");
		Assert.True(graphData.TurnCount > 1);
		Assert.Equal(0, puzzle.TurnCount);

		GameDriver.Run("key F12", "wait 1");
		Assert.IsType<WinLoseState>(GameDriver.State);
		Assert.Contains("Gsl metric event: levelResult result lost level", GameDriver.Log);
		Assert.False(PersistenceManager.IsLevelComplete(puzzle.GetMissionType()));

		// Postcard, then back out of the graph to fc-4, centred again, and into it.
		GameDriver.Run("tap 640 376", "wait 2", "back", "wait 1", "tap 640 498", "wait 2");
		Assert.NotSame(puzzle, Assert.IsType<PuzzleState>(GameDriver.State));
		GameDriver.Run("key F11", "wait 1");
		Assert.IsType<PuzzleState>(GameDriver.State);   // the win waits 1.5 s
		GameDriver.Run("wait 1");
		Assert.IsType<WinLoseState>(GameDriver.State);
		Assert.Contains("Gsl metric event: levelResult result won level", GameDriver.Log);
		Assert.True(PersistenceManager.IsLevelComplete(puzzle.GetMissionType()));
	}
}
