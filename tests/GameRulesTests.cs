using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Game;
using Impeller;
using Xunit;

/// <summary>
/// The game's rules, played through its own classes: a board in a PuzzleState, the move checker,
/// the save file, the strings table and the "new" markers. The game keeps its progress in statics,
/// so these tests run one at a time.
/// </summary>
[Collection("Game state")]
public class GameRulesTests
{
	const double Frame = 0.05;

	static GameRulesTests()
	{
		TestPlatform.Install();
	}

	// A Forest board holding only what setUp places; one milestone far away, so it is never won.
	static PuzzleState NewPuzzle(Action<IPuzzle> setUp, params PuzzleTileType[] tileTypes)
	{
		return new PuzzleState(new MissionType
		{
			SaveID = "test-1",
			Name = new LocString("Test", "Test", "Test"),
			Ecosystem = EcosystemTypes.ForestClearing,
			TileTypes = tileTypes,
			ScoreProgression = new[] { new ScoreChunk(100000, new LocString("", "", "")) },
			OnInitialize = setUp,
		});
	}

	// The board widget the puzzle draws; touches are given to it in board coordinates.
	static PuzzleGridWidget Grid(PuzzleState puzzle)
	{
		return (PuzzleGridWidget)typeof(PuzzleState)
			.GetField("puzzleGridWidget", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(puzzle);
	}

	// What an organism's ability button does when pressed.
	static void PressAbility(PuzzleState puzzle, PuzzleTileType tileType)
	{
		typeof(PuzzleState).GetMethod("SelectAbility", BindingFlags.NonPublic | BindingFlags.Instance)
			.Invoke(puzzle, new object[] { tileType });
	}

	// Runs frames: the state's update, then one pass over the board's scene, which plays its
	// scheduled animations and their callbacks. Stops early on a transition.
	static ProgramStateCommand Run(PuzzleState puzzle, double seconds)
	{
		var grid = Grid(puzzle).Scene;
		var command = ProgramStateCommand.Continue();
		for (var t = 0.0; t < seconds && command.NextState == null; t += Frame)
		{
			command = ((IProgramState)puzzle).Update(Frame);
			grid.Dispatch(new UpdateEvent(Frame));
		}
		return command;
	}

	static Vector2 Centre(int i, int j)
	{
		return GameGlobal.GetCenterOfSquare(new Index2(i, j));
	}

	static Maybe<PuzzleTile> TileAt(IPuzzle puzzle, int i, int j)
	{
		return puzzle.GetTile(new Index2(i, j));
	}

	static int AbilityUses(IPuzzleState puzzle, PuzzleTileType tileType)
	{
		return puzzle.AbilityUses.Single(kvp => kvp.Key == tileType).Value;
	}

	// A fox at (0,0) with three rabbits to its right.
	static PuzzleState FoxBesideThreeRabbits()
	{
		return NewPuzzle(p =>
		{
			p.SetTile(new Index2(0, 0), new PuzzleTile(PuzzleTileTypes.Fox));
			for (var i = 1; i <= 3; i++)
				p.SetTile(new Index2(i, 0), new PuzzleTile(PuzzleTileTypes.Rabbit));
		}, PuzzleTileTypes.Rabbit, PuzzleTileTypes.Fox);
	}

	// A drag from (0,0) along row 0 to (last,0), then frames for the match to play out.
	static void DragAlongRow(PuzzleState puzzle, int last)
	{
		var board = Grid(puzzle).Scene;
		board.Dispatch(new TouchDownEvent(1, Centre(0, 0)));
		for (var i = 1; i <= last; i++)
			board.Dispatch(new TouchMotionEvent(1, Centre(i, 0), Centre(i, 0) - Centre(i - 1, 0)));
		board.Dispatch(new TouchUpEvent(1, Centre(last, 0)));
		Run(puzzle, 3);
	}

	[Fact]
	public void ChainMatch_PredatorEatsItsPrey_ScoresAndAdvancesTheTurn()
	{
		var puzzle = FoxBesideThreeRabbits();
		DragAlongRow(puzzle, 3);

		IPuzzle p2 = puzzle;
		Assert.Equal(PuzzleTileTypes.Fox, TileAt(p2, 0, 0).Value.Type);
		Assert.False(TileAt(p2, 1, 0).HasValue);
		Assert.False(TileAt(p2, 2, 0).HasValue);
		// The fox's first match reproduces: a new fox stands where the chain ended.
		Assert.Equal(PuzzleTileTypes.Fox, TileAt(p2, 3, 0).Value.Type);
		Assert.Equal(PuzzleTileTypes.Fox.ComboPointValue, puzzle.ScoreTracker.Score);
		Assert.Equal(1, puzzle.TurnCount);
	}

	[Fact]
	public void ChainMatch_TooShortAChainEatsNothing()
	{
		var puzzle = FoxBesideThreeRabbits();
		DragAlongRow(puzzle, 2);

		Assert.Equal(4, ((IPuzzleState)puzzle).Tiles.Count);
		Assert.Equal(0, puzzle.ScoreTracker.Score);
		Assert.Equal(0, puzzle.TurnCount);
	}

	[Fact]
	public void MoveChecker_FindsAChainThenAnAbilityElseReportsNone()
	{
		var board = new PuzzleCheckState();
		board.Tiles[new Index2(1, 1)] = new PuzzleTile(PuzzleTileTypes.Rabbit);
		board.Tiles[new Index2(2, 1)] = new PuzzleTile(PuzzleTileTypes.Grass);
		board.Tiles[new Index2(3, 1)] = new PuzzleTile(PuzzleTileTypes.Grass);
		board.Tiles[new Index2(4, 1)] = new PuzzleTile(PuzzleTileTypes.Grass);
		board.AbilityUses[PuzzleTileTypes.Rabbit] = 0;

		Index2 start = null;
		MoveChecker.GetAvailableMove(board).Value.Match(square => start = square, tileType => { });
		Assert.Equal(new Index2(1, 1), start);

		// A gap breaks the chain, and without ability uses there is nothing left to do.
		board.Tiles.Remove(new Index2(2, 1));
		Assert.False(MoveChecker.GetAvailableMove(board).HasValue);

		// One poop can fill the gap, so the rabbit's ability is the move.
		board.AbilityUses[PuzzleTileTypes.Rabbit] = 1;
		PuzzleTileType abilityOf = null;
		MoveChecker.GetAvailableMove(board).Value.Match(square => { }, tileType => abilityOf = tileType);
		Assert.Equal(PuzzleTileTypes.Rabbit, abilityOf);

		// A dead rabbit can start nothing.
		board.Tiles[new Index2(1, 1)].IsDead = true;
		Assert.False(MoveChecker.GetAvailableMove(board).HasValue);
	}

	[Fact]
	public void Ability_TargetsOnlyValidSquares_CancelRefundsTheCharge()
	{
		var puzzle = NewPuzzle(p => p.SetTile(new Index2(3, 3), new PuzzleTile(PuzzleTileTypes.Rabbit)), PuzzleTileTypes.Rabbit);
		IPuzzle p2 = puzzle;
		var grid = Grid(puzzle);
		// Four grass eaten make one use of Poop.
		p2.AdjustAbilityUses(PuzzleTileTypes.Rabbit, 4);
		Assert.Equal(1, AbilityUses(puzzle, PuzzleTileTypes.Rabbit));

		PressAbility(puzzle, PuzzleTileTypes.Rabbit);
		Run(puzzle, Frame);
		Assert.Equal(0, AbilityUses(puzzle, PuzzleTileTypes.Rabbit));
		var query = Assert.IsType<LocationQuery>(grid.ActivePuzzleQuery.Value);
		// The targets are the empty squares around the rabbit.
		Assert.Equal(8, query.ValidLocations.Length);
		Assert.All(query.ValidLocations, target => Assert.Equal(1, target.Item1.EvlatiaDistanceTo(new Index2(3, 3))));

		// Pressing again cancels and gives the charge back.
		PressAbility(puzzle, PuzzleTileTypes.Rabbit);
		Assert.Equal(1, AbilityUses(puzzle, PuzzleTileTypes.Rabbit));
		Assert.False(grid.ActivePuzzleQuery.HasValue);

		PressAbility(puzzle, PuzzleTileTypes.Rabbit);
		Run(puzzle, Frame);
		// A tap off the targets is ignored; a tap on one places the poop after the animation.
		grid.Scene.Dispatch(new TouchDownEvent(1, Centre(7, 7)));
		Assert.True(grid.ActivePuzzleQuery.HasValue);
		grid.Scene.Dispatch(new TouchDownEvent(2, Centre(4, 3)));
		Assert.False(grid.ActivePuzzleQuery.HasValue);
		Run(puzzle, 1.5);
		Assert.Equal(PuzzleTileTypes.RabbitPoop, TileAt(p2, 4, 3).Value.Type);
		Assert.False(TileAt(p2, 7, 7).HasValue);

		// Once the ability has run, the charge is spent and nothing can refund it.
		PressAbility(puzzle, PuzzleTileTypes.Rabbit);
		Run(puzzle, Frame);
		Assert.Equal(0, AbilityUses(puzzle, PuzzleTileTypes.Rabbit));
		Assert.False(grid.ActivePuzzleQuery.HasValue);
	}

	[Fact]
	public void DeathTimer_CountsDownToDeath_PausesWhileInactive_EggsWaitOutADeathSpiral()
	{
		var fox = new PuzzleTile(PuzzleTileTypes.Fox);
		Assert.Equal(20, fox.DeathTimer.Value);
		for (var turn = 0; turn < 19; turn++)
			fox.AdvanceDeathTimer();
		Assert.Equal(1, fox.DeathTimer.Value);
		Assert.False(fox.IsDead);

		fox.IsInactiveBecauseOfTimeOfDay = true;
		fox.AdvanceDeathTimer();
		Assert.Equal(1, fox.DeathTimer.Value);

		fox.IsInactiveBecauseOfTimeOfDay = false;
		fox.AdvanceDeathTimer();
		fox.AdvanceDeathTimer();
		Assert.True(fox.IsDead);
		Assert.Equal(0, fox.DeathTimer.Value);

		var egg = new PuzzleTile(PuzzleTileTypes.HawkEgg) { HatchesInto = PuzzleTileTypes.Hawk };
		var start = egg.DeathTimer.Value;
		egg.AdvanceDeathTimer(deathSpiralIsHappening: true);
		Assert.Equal(start, egg.DeathTimer.Value);
		egg.AdvanceDeathTimer();
		Assert.Equal(start - 1, egg.DeathTimer.Value);
	}

	[Fact]
	public void StalledBoard_FastForwardsDeathTimers_AndIsLostWhenNothingMortalIsLeft()
	{
		// A fox with nothing to eat, and grass, which never dies and so cannot keep the game going.
		var puzzle = NewPuzzle(p =>
		{
			p.SetTile(new Index2(0, 0), new PuzzleTile(PuzzleTileTypes.Fox));
			p.SetTile(new Index2(5, 5), new PuzzleTile(PuzzleTileTypes.Grass));
		}, PuzzleTileTypes.Grass, PuzzleTileTypes.Fox);
		var fox = TileAt(puzzle, 0, 0).Value;
		// Building the scene looks for moves and, finding none, starts the stall countdown.
		((IProgramState)puzzle).BuildScene(InputMethod.Touch, Resolutions.iPad3);

		// The first stall step brings the smallest timer down to 5, then takes one more turn.
		for (var t = 0.0; t < 1 && fox.DeathTimer.Value == 20; t += Frame)
			Assert.Null(Run(puzzle, Frame).NextState);
		Assert.Equal(4, fox.DeathTimer.Value);

		var command = Run(puzzle, 10);
		Assert.True(fox.IsDead);
		Assert.IsType<WinLoseState>(command.NextState);
		Assert.False(PersistenceManager.IsLevelComplete(puzzle.GetMissionType()));
	}

	[Fact]
	public void FullBoard_ATurnOrAMilestoneSpawnsNothingAndGoesOn()
	{
		Action<IPuzzle> fill = p =>
		{
			foreach (var square in p.EmptyLocations.ToList())
				p.SetTile(square, new PuzzleTile(PuzzleTileTypes.Grass));
		};
		IPuzzle forest = NewPuzzle(fill, PuzzleTileTypes.Grass);
		EcosystemTypes.ForestClearing.OnAdvanceGameTimer(forest);
		Assert.Empty(forest.EmptyLocations);

		var rainforest = new PuzzleState(new MissionType
		{
			SaveID = "test-2",
			Name = new LocString("Test", "Test", "Test"),
			Ecosystem = EcosystemTypes.TropicalRainforest,
			TileTypes = new[] { PuzzleTileTypes.Grass },
			ScoreProgression = new[] { new ScoreChunk(100, new LocString("", "", "")), new ScoreChunk(100000, new LocString("", "", "")) },
			OnInitialize = fill,
		});
		rainforest.AwardPoints(150, PuzzleTileTypes.Grass);
		Assert.Equal(150, rainforest.ScoreTracker.Score);
		Assert.Empty(((IPuzzle)rainforest).EmptyLocations);
	}

	[Fact]
	public void SavedCompletions_CountTrophies_AndUnlockMissionsInOrder()
	{
		// Trophies are the completed missions numbered 3 and up.
		PersistenceManager.LoadWithString("fc-1,fc-4,at-3,ds-6,pz-2\n");
		Assert.Equal(3, PersistenceManager.GetAllTrophiesEarned());

		var forest = EcosystemTypes.ForestClearing;
		Assert.True(CanLaunch(forest, 0));
		Assert.True(CanLaunch(forest, 1));
		Assert.False(CanLaunch(forest, 2));
		Assert.False(CanLaunch(forest, 3));
		Assert.True(CanLaunch(forest, 4));
		// The second challenge opens together with the first.
		Assert.True(CanLaunch(forest, 5));
	}

	// Opens the ecosystem's menu on the given mission and taps its card.
	static bool CanLaunch(EcosystemType ecosystem, int slot)
	{
		IProgramState menu = new LevelSelectState(ecosystem, false, ecosystem.Missions[slot]);
		var resolution = Resolutions.iPad3;
		var scene = menu.BuildScene(InputMethod.Touch, resolution);
		// The centred card sits 50 below the screen centre, in a layout offset by HalfMinOffset.
		var card = resolution.Bounds.Center + new Vector2(0, 50) + resolution.HalfMinOffset();
		scene.Dispatch(new TouchDownEvent(1, card));
		scene.Dispatch(new TouchUpEvent(1, card));
		var next = menu.Update(Frame).NextState;
		if (next == null)
			return false;
		Assert.Same(ecosystem.Missions[slot], ((PuzzleState)next).GetMissionType());
		return true;
	}

	[Fact]
	public void SaveFile_RoundTripsThroughTheSaveFolder()
	{
		var mission = MissionTypes.ForestClearing.TheFox;
		PersistenceManager.LoadWithString(string.Empty);
		PersistenceManager.RecordLevelComplete(mission);
		Assert.True(File.Exists(Path.Combine(Global.Platform.InternalSavePath, "save.dat")));

		PersistenceManager.LoadWithString(string.Empty);
		Assert.False(PersistenceManager.IsLevelComplete(mission));
		PersistenceManager.Load();
		Assert.True(PersistenceManager.IsLevelComplete(mission));
		Assert.False(PersistenceManager.IsLevelComplete(MissionTypes.ForestClearing.TheRabbit));
	}

	[Fact]
	public void Strings_ReadQuotedRowsEscapedNewlinesAndContexts()
	{
		// A quoted field holding commas and doubled quotes.
		var grass = "Grass doesn't need to eat like animals do. Instead, it makes its own food from sunlight, carbon dioxide and water! That's called \"photosynthesis.\"";
		Assert.Equal(grass, L._(grass).English);
		// "\n" in the table is a line break in the game.
		var instructions = "Continue making matches to earn\npoints and win the round!";
		Assert.Equal(instructions, L._(instructions).English);
		// The context is part of the key.
		Assert.Equal("RED FOX", (string)L._("RED FOX", "trophy label"));
		Assert.StartsWith("!MISSING!", (string)L._("RED FOX"));
	}

	[Fact]
	public void NewMarkers_FirstSightRecords_ThenNewWhenUnlockedUntilOpened()
	{
		MissionType Mission(string name) => new MissionType { Name = new LocString(name, name, name) };
		var seenLocked = Mission("rules-test seen locked");
		var seenUnlocked = Mission("rules-test seen unlocked");

		// The first look only records the state.
		Assert.False(GameGlobal.IsMissionNew(seenLocked, false));
		Assert.False(GameGlobal.IsMissionNew(seenUnlocked, true));

		// A mission first seen locked is new once it unlocks, until it is opened.
		Assert.False(GameGlobal.IsMissionNew(seenLocked, false));
		Assert.True(GameGlobal.IsMissionNew(seenLocked, true));
		GameGlobal.OpenMission(seenLocked);
		Assert.False(GameGlobal.IsMissionNew(seenLocked, true));

		// One already open when first seen is never new.
		Assert.False(GameGlobal.IsMissionNew(seenUnlocked, true));

		var ecosystem = new EcosystemType { Name = new LocString("rules-test eco", "", "") };
		Assert.False(GameGlobal.IsEcosystemNew(ecosystem, false));
		Assert.True(GameGlobal.IsEcosystemNew(ecosystem, true));
		GameGlobal.OpenEcosystem(ecosystem);
		Assert.False(GameGlobal.IsEcosystemNew(ecosystem, true));
	}
}
