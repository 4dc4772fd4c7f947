using System.Collections.Generic;
using System.IO;
using System.Linq;
using Game;
using Impeller;
using Xunit;

/// <summary>
/// Choosing a mission, its fact card, leaving it, and winning it.
/// Coordinates are screen pixels (the logical layout equals the screen on both screens used):
/// 1280x752 is the Tegra3 layout, which has no on-screen back or exit buttons; 1280x960 is the
/// iPad3 layout, which has them.
/// </summary>
[Collection("Engine")]
public class JobsMissionTests
{
	/// <summary>
	/// Where the sprite is drawn in the displayed scene, as the game's loop draws it.
	/// </summary>
	static List<Rectangle> Drawn(Sprite sprite)
	{
		var renderer = new QuadRecorder { Texture = sprite.Textures[0] };
		GameDriver.Get<Scene>(GameDriver.Behavior, "stateScene").Draw(renderer);
		return renderer.Quads;
	}

	class QuadRecorder : ISceneRenderer
	{
		public Texture Texture;
		public readonly List<Rectangle> Quads = new List<Rectangle>();

		public void DrawQuad(Texture texture, Vector2 topLeft, Vector2 topRight, Vector2 bottomRight, Vector2 bottomLeft, float z, Color4 tint, Color4 overlay)
		{
			if (texture == Texture)
				Quads.Add(Rectangle.FromCorners(topLeft, bottomRight));
		}
	}

	static MissionType Mission
	{
		get { return ((PuzzleState)GameDriver.State).GetMissionType(); }
	}

	static int CentredMission
	{
		get { return GameDriver.Get<SceneSwiper>(GameDriver.State, "levelSwiper").GetRotation(); }
	}

	[Fact]
	public void TheMissionCarouselOpensUnlockedMissionsAndItsBackButtonAndBackKeyReturnToTheEcosystemMenu()
	{
		// iPad3 layout: ecosystem card centred at (640, 634); on level select the centred mission
		// card at (640, 566), its right and left neighbours at (980, 586) and (300, 586), and the
		// back button at the bottom left, (76, 905).
		GameDriver.Start(completedLevels: "fc-1", width: 1280, height: 960);
		GameDriver.Run("tap 640 634", "wait 1");
		Assert.IsType<LevelSelectState>(GameDriver.State);
		GameDriver.Run("tap 76 905", "wait 1");
		Assert.IsType<EcosystemSelectState>(GameDriver.State);
		GameDriver.Run("tap 640 634", "wait 1", "back", "wait 1");
		Assert.IsType<EcosystemSelectState>(GameDriver.State);

		// Mission 2 stays shut: mission 1 (fc-2) isn't beaten.
		GameDriver.Run("tap 640 634", "wait 1", "tap 980 586", "wait 0.5", "tap 980 586", "wait 0.5", "tap 640 566", "wait 1");
		Assert.IsType<LevelSelectState>(GameDriver.State);
		Assert.Equal(2, CentredMission);

		// A tap on the neighbour of the "Ecosystem" card (3) turns the carousel to it.
		GameDriver.Run("tap 980 586", "wait 0.5", "tap 980 586", "wait 0.5");
		Assert.Equal(4, CentredMission);

		// Mission 1 is open: mission 0 (fc-1) is beaten.
		GameDriver.Run("tap 300 586", "wait 0.5", "tap 300 586", "wait 0.5", "tap 300 586", "wait 0.5", "tap 640 566", "wait 1");
		Assert.Same(MissionTypes.ForestClearing.TheFox, Mission);
	}

	[Fact]
	public void AMissionStartsWithItsFactCardAndATapSendsItAway()
	{
		// Tegra3 layout: ecosystem card and then mission 0 centred at (640, 376) and (640, 430).
		GameDriver.Start();
		GameDriver.Run("tap 640 376", "wait 1", "tap 640 430", "wait 1");
		Assert.Same(MissionTypes.ForestClearing.TheRabbit, Mission);
		var puzzle = (PuzzleState)GameDriver.State;

		// The card has flown in over the board (at (770, 12), 410x207), beside the first tutorial panel.
		Assert.True(puzzle.displayFactCard);
		var card = Assert.Single(Drawn(Sprites.UI.Facts.FactCard));
		Assert.InRange(card.Right, card.Width, 1280);
		Assert.Single(Drawn(Sprites.UI.TutorialPanel));

		GameDriver.Run("tap 975 115", "wait 1");
		Assert.False(puzzle.displayFactCard);
		Assert.True(Drawn(Sprites.UI.Facts.FactCard).Single().Left >= 1280);
	}

	[Fact]
	public void LeavingAMissionByItsExitButtonOrTheBackKeySavesAndReturnsToLevelSelect()
	{
		// iPad3 layout (see the carousel test); the puzzle's exit button is at the top right, (1194, 65).
		GameDriver.Start(completedLevels: "fc-1", width: 1280, height: 960);
		GameDriver.Run("tap 640 634", "wait 1", "tap 980 586", "wait 0.5", "tap 640 566", "wait 1");
		Assert.Same(MissionTypes.ForestClearing.TheFox, Mission);

		File.Delete(GameDriver.SavePath);
		GameDriver.Run("tap 1194 65", "wait 1");
		Assert.IsType<LevelSelectState>(GameDriver.State);
		Assert.Equal(1, CentredMission);
		Assert.Equal("fc-1\n", File.ReadAllText(GameDriver.SavePath));

		GameDriver.Run("tap 640 566", "wait 1");
		Assert.Same(MissionTypes.ForestClearing.TheFox, Mission);
		File.Delete(GameDriver.SavePath);
		GameDriver.Run("back", "wait 1");
		Assert.IsType<LevelSelectState>(GameDriver.State);
		Assert.Equal("fc-1\n", File.ReadAllText(GameDriver.SavePath));
		Assert.Contains("Gsl boundary event: levelEnd quit level fc-2", GameDriver.Log);
	}

	[Fact]
	public void WinningATrophyMissionShowsThePostcardAndGraphSavesItAndUnlocksTheNext()
	{
		// Tegra3 layout, debug build for the F11 win key. Level select: centred card (640, 430),
		// right neighbour (980, 450). The graph's continue button is at (1198, 168).
		GameDriver.Start(completedLevels: "fc-1,fc-2,fc-3", debug: true);
		GameDriver.Run("tap 640 376", "wait 1");
		for (int i = 0; i < 3; i++)
			GameDriver.Run("tap 980 450", "wait 0.5");
		GameDriver.Run("tap 640 430", "wait 1");
		Assert.Same(MissionTypes.ForestClearing.Ecosystem, Mission);

		// The fact card is tapped away (975, 115); then F11 starts the game's win delay, as reaching
		// the last milestone does.
		GameDriver.Run("tap 975 115", "wait 1", "key F11", "wait 3");
		Assert.IsType<WinLoseState>(GameDriver.State);
		Assert.Contains("fc-4", File.ReadAllText(GameDriver.SavePath).Trim().Split(','));
		Assert.Contains("Gsl boundary event: levelEnd won level fc-4", GameDriver.Log);

		GameDriver.Run("tap 640 376", "wait 2");
		Assert.Equal("GraphState", GameDriver.State.GetType().Name);

		GameDriver.Run("wait 1", "tap 1198 168", "wait 1");
		Assert.IsType<LevelSelectState>(GameDriver.State);
		Assert.StartsWith("You just earned a trophy", GameDriver.Get<string>(GameDriver.State, "trophyRewardText"));
		Assert.Equal(3, CentredMission);

		// Tap the trophy card away, then open mission 4, unlocked by the win.
		GameDriver.Run("tap 640 430", "wait 1", "down 900 740", "move 673 740", "up 673 740", "wait 0.5", "tap 640 430", "wait 1");
		Assert.Same(MissionTypes.ForestClearing.Challenge1, Mission);
	}
}
