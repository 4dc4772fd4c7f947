using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Game;
using Impeller;
using Xunit;

/// <summary>
/// A match, an ability, the tutorials, a board with no moves left, and
/// losing a mission, played on the running game through the host's commands.
/// Coordinates are screen pixels of the 1280x752 (Tegra3) layout, which equals the logical one:
/// the ecosystem card is centred at (640, 376); on level select the centred mission card is at
/// (640, 498) and its right neighbour at (980, 498); the board's top left is at (618, 21), with
/// squares 77x80; the rabbit's organism panel is the second (below grass), its Poop button at
/// (468..556, 322..422).
/// </summary>
[Collection("Engine")]
public class JobsPuzzleTests
{
	const string PoopButton = "tap 512 372";

	/// <summary>
	/// Starts with the given progress, opens the Appalachian Forest and its mission in the given
	/// slot, and taps the fact card away, off the board.
	/// </summary>
	static PuzzleState OpenForestMission(string completedLevels, int slot, bool debug = false)
	{
		GameDriver.Start(completedLevels, debug: debug);
		GameDriver.Run("tap 640 376", "wait 1");
		for (var i = 0; i < slot; i++)
			GameDriver.Run("tap 980 498", "wait 0.5");
		GameDriver.Run("tap 640 498", "wait 1", "tap 300 700", "wait 1");
		var puzzle = Assert.IsType<PuzzleState>(GameDriver.State);
		Assert.False(puzzle.displayFactCard);
		return puzzle;
	}

	static string Square(Index2 square)
	{
		return string.Format(CultureInfo.InvariantCulture, "{0} {1}", 618 + 77 * square.I + 38.5f, 21 + 80 * square.J + 40);
	}

	/// <summary>
	/// Presses on the first square, moves through the others and lifts on the last, then waits
	/// for the match animation to end (the board takes touches again).
	/// </summary>
	static void Drag(params Index2[] path)
	{
		GameDriver.Run("down " + Square(path[0]));
		foreach (var square in path.Skip(1))
			GameDriver.Run("move " + Square(square));
		GameDriver.Run("up " + Square(path[path.Length - 1]));
		var grid = Grid((PuzzleState)GameDriver.State);
		for (var t = 0; t < 50 && GameDriver.Get<bool>(grid, "waitingForAnimations"); t++)
			GameDriver.Run("wait 0.1");
		GameDriver.Run("wait 0.1");
	}

	static Index2 Sq(int i, int j)
	{
		return new Index2(i, j);
	}

	static PuzzleGridWidget Grid(PuzzleState puzzle)
	{
		return GameDriver.Get<PuzzleGridWidget>(puzzle, "puzzleGridWidget");
	}

	static int Uses(PuzzleState puzzle, PuzzleTileType tileType)
	{
		return ((IPuzzleState)puzzle).AbilityUses.Single(kvp => kvp.Key == tileType).Value;
	}

	static int Count(PuzzleState puzzle, PuzzleTileType tileType)
	{
		return ((IPuzzleState)puzzle).Tiles.Values.Count(tile => tile.Type == tileType);
	}

	static Maybe<int> Tutorial(PuzzleState puzzle)
	{
		return GameDriver.Get<Maybe<int>>(puzzle, "currentTutorial");
	}

	[Fact]
	public void DraggingAFoxThroughThreeRabbitsEatsThemScoresAndAdvancesTheTurn()
	{
		// fc-2, "The Fox": its first tutorial step puts a fox at (2,2) and rabbits at (3..5,2).
		var puzzle = OpenForestMission("fc-1", 1);
		IPuzzle board = puzzle;
		Assert.Equal("fc-2", puzzle.GetMissionType().SaveID);

		Drag(Sq(2, 2), Sq(3, 2), Sq(4, 2), Sq(5, 2));

		Assert.Equal(PuzzleTileTypes.Fox, board.GetTile(Sq(2, 2)).Value.Type);
		Assert.False(board.GetTile(Sq(3, 2)).HasValue);
		Assert.False(board.GetTile(Sq(4, 2)).HasValue);
		// The fox reproduces at the end of the chain.
		Assert.Equal(PuzzleTileTypes.Fox, board.GetTile(Sq(5, 2)).Value.Type);
		Assert.Equal(300, puzzle.ScoreTracker.Score);
		Assert.Equal(1, puzzle.TurnCount);
	}

	/// <summary>
	/// fc-1's first step: two rabbit matches eat the six grass, which also earns the Poop ability
	/// its first use.
	/// </summary>
	static void PlayTheRabbitsFirstStep()
	{
		Drag(Sq(1, 2), Sq(2, 2), Sq(3, 3), Sq(4, 2));
		Drag(Sq(4, 2), Sq(5, 3), Sq(6, 3), Sq(6, 2));
	}

	[Fact]
	public void PressingAnAbilityButtonAsksForATargetAndPressingItAgainCancelsAndRefunds()
	{
		// fc-1's second step: a rabbit at (2,6), grass at (4,6) and (5,6); only (3,6) may be pooped on.
		var puzzle = OpenForestMission("", 0);
		IPuzzle board = puzzle;
		var grid = Grid(puzzle);
		PlayTheRabbitsFirstStep();
		Assert.Equal(1, Uses(puzzle, PuzzleTileTypes.Rabbit));

		GameDriver.Run(PoopButton, "wait 0.2");
		Assert.Equal(0, Uses(puzzle, PuzzleTileTypes.Rabbit));
		var query = Assert.IsType<LocationQuery>(grid.ActivePuzzleQuery.Value);
		Assert.Equal(new[] { Sq(3, 6) }, query.ValidLocations.Select(target => target.Item1));

		GameDriver.Run(PoopButton, "wait 0.2");
		Assert.Equal(1, Uses(puzzle, PuzzleTileTypes.Rabbit));
		Assert.False(grid.ActivePuzzleQuery.HasValue);

		GameDriver.Run(PoopButton, "wait 0.2", "tap " + Square(Sq(3, 6)), "wait 1");
		Assert.Equal(PuzzleTileTypes.RabbitPoop, board.GetTile(Sq(3, 6)).Value.Type);
		Assert.Equal(0, Uses(puzzle, PuzzleTileTypes.Rabbit));
		// Spent: pressing again starts nothing.
		GameDriver.Run(PoopButton, "wait 0.2");
		Assert.False(grid.ActivePuzzleQuery.HasValue);
		Assert.Equal(0, Uses(puzzle, PuzzleTileTypes.Rabbit));
	}

	[Fact]
	public void TheFirstTutorialDemonstratesWithTheHandAndAdvancesAsThePlayerDoesEachStep()
	{
		var puzzle = OpenForestMission("", 0);
		var grid = Grid(puzzle);
		var chain = GameDriver.Get<List<Index2>>(grid, "selectionChain");
		Assert.Equal(0, Tutorial(puzzle).Value);

		// Two seconds in, the hand's own touch draws the chain it demonstrates, then lets go.
		GameDriver.Run("wait 1.7");
		Assert.Equal(new[] { Sq(1, 2), Sq(2, 2), Sq(3, 3), Sq(4, 2) }, chain);
		GameDriver.Run("wait 1");
		Assert.Empty(chain);
		Assert.True(GameDriver.Get<Maybe<Scene>>(grid, "handAnimation").HasValue);

		// Touching the hand's first square ends the demonstration; doing the step moves on.
		PlayTheRabbitsFirstStep();
		Assert.False(GameDriver.Get<Maybe<Scene>>(grid, "handAnimation").HasValue);
		Assert.Equal(1, Tutorial(puzzle).Value);
		Assert.Equal(PuzzleTileTypes.Rabbit, ((IPuzzle)puzzle).GetTile(Sq(2, 6)).Value.Type);

		// Step two: poop between the rabbit and the grass, then eat all three.
		GameDriver.Run(PoopButton, "wait 0.2", "tap " + Square(Sq(3, 6)), "wait 1");
		Drag(Sq(2, 6), Sq(3, 6), Sq(4, 6), Sq(5, 6));

		// The tutorial is over: the mission's own board is laid out (25 grass), with its instructions.
		Assert.False(Tutorial(puzzle).HasValue);
		Assert.Equal(25, Count(puzzle, PuzzleTileTypes.Grass));
		Assert.False(GameDriver.Get<bool>(puzzle, "clearInstructions"));
		Assert.Equal(300, puzzle.ScoreTracker.Score);
	}

	// A chain the tile can make on the board (the given square overridden), or null: the predator,
	// then ChainLength neighbouring tiles, each next to the last, that it may eat.
	static List<Index2> FindChain(Func<Index2, Maybe<PuzzleTile>> tileAt, params PuzzleTileType[] predators)
	{
		foreach (var predator in predators)
			foreach (var square in GameGlobal.AllGridSquares)
			{
				var tile = tileAt(square);
				var chain = new List<Index2> { square };
				if (tile.HasValue && tile.Value.Type == predator && tile.Value.CanStartMatch && ExtendChain(tileAt, chain, tile.Value))
					return chain;
			}
		return null;
	}

	static bool ExtendChain(Func<Index2, Maybe<PuzzleTile>> tileAt, List<Index2> chain, PuzzleTile predator)
	{
		if (chain.Count == predator.Type.ChainLength + 1)
			return true;
		var last = chain[chain.Count - 1];
		foreach (var square in GameGlobal.AllGridSquares.Where(s => s.EvlatiaDistanceTo(last) == 1 && !chain.Contains(s, Index2.Comparer)))
		{
			var tile = tileAt(square);
			chain.Add(square);
			if (tile.HasValue && tile.Value.CanBeMatchedBy(predator, tileAt(last).Value) && ExtendChain(tileAt, chain, predator))
				return true;
			chain.RemoveAt(chain.Count - 1);
		}
		return false;
	}

	/// <summary>
	/// Plays the forest's "Ecosystem" (fc-4) badly until no move is left: any chain the board
	/// offers (fungus, then fox, then rabbit), and each Poop spent where it makes no new chain.
	/// Returns false if the round ended first (won).
	/// </summary>
	static bool PlayUntilNoMovesAreLeft(PuzzleState puzzle)
	{
		IPuzzle board = puzzle;
		var grid = Grid(puzzle);
		var predators = new[] { PuzzleTileTypes.Fungus, PuzzleTileTypes.Fox, PuzzleTileTypes.Rabbit };
		var poop = new PuzzleTile(PuzzleTileTypes.RabbitPoop);
		for (var action = 0; action < 200 && !grid.NoPossibleMoves && !grid.BlockInputEvents; action++)
		{
			var chain = FindChain(board.GetTile, predators);
			if (chain != null)
				Drag(chain.ToArray());
			else if (Uses(puzzle, PuzzleTileTypes.Rabbit) > 0)
			{
				GameDriver.Run(PoopButton, "wait 0.1");
				var targets = ((LocationQuery)grid.ActivePuzzleQuery.Value).ValidLocations.Select(target => target.Item1);
				var target = targets.OrderBy(t => FindChain(s => s == t ? poop : board.GetTile(s), predators) == null ? 0 : 1).First();
				GameDriver.Run("tap " + Square(target));
				// The poop lands after 0.75 s; the board is checked for moves as the ability ends.
				for (var t = 0; t < 10 && !grid.NoPossibleMoves; t++)
					GameDriver.Run("wait 0.1");
			}
		}
		return grid.NoPossibleMoves;
	}

	[Fact]
	public void WithNoMovesLeftThePanelShowsDeathTimersRunAndTheMissionIsLostWhenNothingMortalLives()
	{
		PuzzleState puzzle;
		var attempts = 0;
		// A round played badly stalls long before its 6400 points; should one be won, play another.
		do
		{
			puzzle = OpenForestMission("fc-1,fc-2,fc-3", 3);
			Assert.Equal("fc-4", puzzle.GetMissionType().SaveID);
		}
		while (!PlayUntilNoMovesAreLeft(puzzle) && ++attempts < 3);

		Assert.True(Grid(puzzle).NoPossibleMoves);
		Assert.Same(puzzle, GameDriver.State);
		var mortal = ((IPuzzleState)puzzle).Tiles.Values.Where(tile => tile.Type.DeathTimer.HasValue && !tile.IsDead).ToList();
		var nearestDeath = mortal.OrderBy(tile => tile.DeathTimer.Value).First();
		var before = nearestDeath.DeathTimer.Value;
		var turn = puzzle.TurnCount;

		// The stall's first step, 0.7 s after the panel, runs the death timers on with no match made.
		GameDriver.Run("wait 0.8");
		Assert.True(nearestDeath.DeathTimer.Value < before);
		Assert.Equal(turn, puzzle.TurnCount);

		for (var t = 0; t < 60 && GameDriver.State == puzzle; t++)
			GameDriver.Run("wait 0.5");
		Assert.IsType<WinLoseState>(GameDriver.State);
		Assert.All(mortal, tile => Assert.True(tile.IsDead));
		Assert.Contains("Gsl metric event: levelResult result lost level", GameDriver.Log);
		Assert.False(PersistenceManager.IsLevelComplete(puzzle.GetMissionType()));
	}

	[Fact]
	public void MoveChecker_SortsByHintPriorityWithoutOverflowing()
	{
		// The tile types load their sounds through the game's platform.
		GameDriver.Start();
		// Grass keeps the default priority, int.MaxValue, and the fungus has -1: the subtraction
		// overflowed, and with the fungus ninth of seventeen tiles the sort threw (as it did in a
		// running round of fc-4 while the no-moves job was played).
		var board = new PuzzleCheckState();
		var squares = GameGlobal.AllGridSquares.Take(17).ToArray();
		for (var k = 0; k < squares.Length; k++)
			board.Tiles[squares[k]] = new PuzzleTile(k == 8 ? PuzzleTileTypes.Fungus : PuzzleTileTypes.Grass);

		Assert.False(MoveChecker.GetAvailableMove(board).HasValue);
	}

	[Fact]
	public void LosingATutorialMissionShowsTheLosePostcardThenItsLevelSelect()
	{
		// A debug build: F12 loses the puzzle at once. fc-2 is a tutorial mission, so it has no graph.
		var puzzle = OpenForestMission("fc-1", 1, debug: true);
		GameDriver.Run("key F12", "wait 1");

		var postcard = Assert.IsType<WinLoseState>(GameDriver.State);
		Assert.False(GameDriver.Get<Maybe<PuzzleGraph>>(postcard, "graphData").HasValue);
		Assert.Contains("Gsl metric event: levelResult result lost level", GameDriver.Log);
		Assert.False(PersistenceManager.IsLevelComplete(puzzle.GetMissionType()));

		// A tap sends the postcard away, to level select with the lost mission centred.
		GameDriver.Run("tap 640 376", "wait 2");
		var levels = Assert.IsType<LevelSelectState>(GameDriver.State);
		Assert.Equal(1, GameDriver.Get<SceneSwiper>(levels, "levelSwiper").GetRotation());
		GameDriver.Run("tap 640 498", "wait 1");
		Assert.Equal("fc-2", Assert.IsType<PuzzleState>(GameDriver.State).GetMissionType().SaveID);
	}
}
