/*
 * Decides whether the player has any move left, either a chain of tiles that one tile can start
 * and eat through, or a tile type whose special ability still has uses and is valid on the board.
 * GetAvailableMove tries chains first through GetAvailableMatch, and falls back to abilities only
 * when no chain is found. GetAvailableMatch tries tiles in hint-priority order and hands each one
 * to a depth-first search over the eight neighbours of the last square added, with a 100 ms
 * deadline for each start tile. HypotheticalFood lets that search treat chosen empty squares as
 * food. RunTests builds small boards with PuzzleCheckState and checks the expected answer for each
 * animal.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;


using Impeller;



namespace Game
{

	internal static class MoveChecker
	{
		/// <summary>
		/// Describes food that is not on the board yet: listed empty squares count as food only for
		/// an eater of EaterType, and at most MaxUses of them may appear in one chain.
		/// </summary>
		public class HypotheticalFood
		{
			public PuzzleTileType EaterType;
			public PuzzleTileType FoodType;
			public HashSet<Index2> FoodLocations;
			/// <summary>
			/// Starts the per-chain budget of empty squares; each one taken lowers the budget by
			/// one until it reaches zero.
			/// </summary>
			public int MaxUses;
		}


		/// <summary>
		/// Returns a start square in the first case of the union, an ability tile type in the
		/// second, or Nothing; no hypothetical food is used here.
		/// </summary>
		public static Maybe<Union2<Index2, PuzzleTileType>> GetAvailableMove(IPuzzleState puzzle)
		{
			var availableMatch = GetAvailableMatch(puzzle, Maybe.Nothing);

			if (availableMatch.HasValue) {
				return new Union2<Index2, PuzzleTileType>(availableMatch.Value);
			}
			else {
				// Consider available ability uses.
				foreach (var kvp in puzzle.AbilityUses) {
					// Abilities with zero uses left are skipped; the first valid ability in the
					// enumeration order of AbilityUses is returned.
					if ((kvp.Value > 0) && (kvp.Key.AbilityIsValidMove(puzzle))) {
						return new Union2<Index2, PuzzleTileType>(kvp.Key);
					}
				}
			}

			return Maybe.Nothing;
		}


		public static Maybe<Index2> GetAvailableMatch(IPuzzleState puzzle, Maybe<HypotheticalFood> hypotheticalFoodInfo)
		{
			// Sorting a copied array leaves the puzzle's own tile order alone.
			var tiles = puzzle.Tiles.ToArray();
			// Sorting by HintPriority makes the returned square the highest-priority starter
			// rather than the first one found in dictionary order. CompareTo, not subtraction: the
			// default priority is int.MaxValue, and int.MaxValue - (-1) overflows.
			Array.Sort(tiles, (left, right) => left.Value.Type.HintPriority.CompareTo(right.Value.Type.HintPriority));

			// Check each tile in the grid for available matches.
			foreach (var kvp in tiles) {
				if (!kvp.Value.CanStartMatch) {
					continue;
				}

				// Returns at the first success, so lower HintPriority values win; equal priorities
				// have no guaranteed order because Array.Sort is not stable.
				if (CanTileMakeMatch(puzzle, kvp.Value.Type, kvp.Key, hypotheticalFoodInfo)) {
					return kvp.Key;
				}
			}

			return Maybe.Nothing;
		}


		/// <summary>
		/// Each start tile gets a fresh 100 ms deadline, so a slow search from one tile cannot use
		/// up the time of the next one.
		/// </summary>
		private static bool CanTileMakeMatch(IPuzzleState puzzle, PuzzleTileType tileType, Index2 location, Maybe<HypotheticalFood> hypotheticalFoodInfo)
		{
			// Don't test forever in really bad cases.  If a test takes too long, chances are it's bad data.
			var timeToGiveUp = DateTime.Now + TimeSpan.FromMilliseconds(100);
			var squaresInSelection = new Stack<Index2>();
			squaresInSelection.Push(location);
			// The budget starts from MaxUses, but the helper also requires hypotheticalFoodInfo to
			// have a value, so without it no empty square is ever used.
			return CanTileMakeMatch_RecursiveHelper(timeToGiveUp, puzzle, tileType, squaresInSelection, hypotheticalFoodInfo, hypotheticalFoodInfo.ApplyOrDefault(0, hyp => hyp.MaxUses));
		}


		/// <summary>
		/// Backtracking search in which the stack is the current path and its top is the last
		/// square added. Each call tries the eight neighbours of the top, pushes one, recurses and
		/// pops it again on failure, so a false return leaves the stack as it was. Any path that
		/// reaches ChainLength + 1 squares is a success.
		/// </summary>
		private static bool CanTileMakeMatch_RecursiveHelper(DateTime timeToGiveUp, IPuzzleState puzzle, PuzzleTileType firstTile, Stack<Index2> squaresInSelection, Maybe<HypotheticalFood> hypotheticalFoodInfo, int hypotheticalFoodUsesRemaining)
		{
			// Once the deadline passes, every pending call returns false, so a timeout is reported
			// the same way as having no match.
			if (DateTime.Now > timeToGiveUp) {
				// Don't test forever in really bad cases.  If a test takes too long, chances are it's bad data.
				return false;
			}


			//
			// TERMINATING CONDITION.
			//

			// The chain is complete once it holds the first tile plus ChainLength more.
			if (squaresInSelection.Count == (firstTile.ChainLength + 1)) {
				// Example: with ChainLength 2, the stack must hold 3 squares, the eater plus two
				// more.
				return true;
			}


			//
			// RECURSIVE CASE.
			// Check tiles adjacent to the top of the stack.
			//

			foreach (var d in DirectionExtensions.EightDirections) {
				var newLocation = squaresInSelection.Peek() + d.ToIndex2();

				// Check to see if this tile has already been selected.
				if (squaresInSelection.Contains(newLocation, Index2.Comparer)) {
					continue;
				}

				// Check to see if the potential selection can be added to the chain.
				var canAddToChain = false;

				var isHypotheticalFoodLocation = false;

				var tileAtNewLocation = puzzle.Tiles.Get(newLocation);
				// When the new square holds a tile, it is tested against the eater and against the
				// previous link. First() on a Stack enumerates from the top, so it is the last
				// square added, the same one Peek() gives, and at depth one it is the eater
				// itself. If that previous square is empty but listed in FoodLocations, a fresh
				// tile of FoodType is used in its place.
				if (tileAtNewLocation.HasValue) { 
					if (squaresInSelection.Count() == 0) {
						// If this "last" tile can be matched, then try to put another tile on the end.
						canAddToChain = firstTile.CanEatTile(tileAtNewLocation.Value);
					}
					else if (puzzle.Tiles.ContainsKey(squaresInSelection.First())) {
						// Since there is a "last" tile, check to see if that tile can be matched by the first tile.
						canAddToChain = tileAtNewLocation.Value.CanBeMatchedBy(new PuzzleTile(firstTile), puzzle.Tiles[squaresInSelection.First()]);
					}
					else if (   (hypotheticalFoodInfo.HasValue)
					         && (hypotheticalFoodInfo.Value.FoodLocations.Contains(squaresInSelection.First(), Index2.Comparer))) {
						// This is a hypothetical food tile,  ignore its state or whatever it might be.
						canAddToChain = tileAtNewLocation.Value.CanBeMatchedBy(new PuzzleTile(firstTile), new PuzzleTile(hypotheticalFoodInfo.Value.FoodType));
					}
				}
				else {
					// An empty square can still hold hypothetical food for this eater.
					if (   (hypotheticalFoodUsesRemaining > 0)
						&& (hypotheticalFoodInfo.HasValue)
						&& (hypotheticalFoodInfo.Value.EaterType == firstTile)
						&& (hypotheticalFoodInfo.Value.FoodLocations.Contains(newLocation, Index2.Comparer))) {
						// Example: with MaxUses 1, one listed empty square can join the chain, and
						// a second is rejected because the budget passed down is now 0.
						isHypotheticalFoodLocation = true;
						canAddToChain = true;
					}
				}

				if (canAddToChain) {
					// The recursion shares this same stack, which is why it must be popped again
					// after a failure.
					squaresInSelection.Push(newLocation);
					var canTileMakeMatchResult = CanTileMakeMatch_RecursiveHelper(
						timeToGiveUp,
						puzzle,
						firstTile,
						squaresInSelection,
						hypotheticalFoodInfo,
						isHypotheticalFoodLocation ? (hypotheticalFoodUsesRemaining - 1) : hypotheticalFoodUsesRemaining);

					// On success the stack is left holding the whole chain; the callers use only
					// the boolean.
					if (canTileMakeMatchResult) {
						return true;
					}

					// Without this pop, the failed square would stay on the path and wrongly block
					// or extend the next direction tried.
					squaresInSelection.Pop();
				}
			}

			return false;
		}

		/// <summary>
		/// Calls to this method are dropped from builds that do not define DEBUG.
		/// </summary>
		[Conditional("DEBUG")]
		public static void RunTests()
		{
			// The grass sits two columns away from the rabbit and is not next to it, so this board
			// still expects some move to be found.
			Verify.Expect(
				GetAvailableMove(new PuzzleCheckState {
				    Tiles = {
					    [new Index2(1, 1)] = new PuzzleTile(PuzzleTileTypes.Rabbit),
					    [new Index2(3, 1)] = new PuzzleTile(PuzzleTileTypes.Grass),
					    [new Index2(4, 1)] = new PuzzleTile(PuzzleTileTypes.Grass),},
				    AbilityUses = { [PuzzleTileTypes.Rabbit] = 1 }}).HasValue, "Puzzle checker failurz!");

			// A lone tile cannot form a chain, so the expected move can only come from the ability
			// path.
			Verify.Expect(
				GetAvailableMove(new PuzzleCheckState {
				    Tiles = { [new Index2(1, 1)] = new PuzzleTile(PuzzleTileTypes.Rabbit) },
				    AbilityUses = { [PuzzleTileTypes.Rabbit] = 3 }}).HasValue, "Puzzle checker failurz!");

			Verify.Expect(
				GetAvailableMove(new PuzzleCheckState {
				    Tiles = {
					    [new Index2(0, 0)] = new PuzzleTile(PuzzleTileTypes.Rabbit),
					    [new Index2(1, 1)] = new PuzzleTile(PuzzleTileTypes.Fungus),
					    [new Index2(0, 3)] = new PuzzleTile(PuzzleTileTypes.Rabbit),},
				    AbilityUses = { [PuzzleTileTypes.Rabbit] = 3 }}).HasValue, "Puzzle checker failurz!");

			// Worst-case checks.
			Global.LogFormattedInfo("PERF", "TEST START");
			// Rabbits go on every square whose row and column are both multiples of 3, with two
			// empty squares between neighbours, to widen the empty search space.
			var worstCaseInput = new PuzzleCheckState();
			foreach (var square in GameGlobal.AllGridSquares) {
				if (((square.I % 3) == 0) && ((square.J % 3) == 0)) {
					worstCaseInput.Tiles[square] = new PuzzleTile(PuzzleTileTypes.Rabbit);
				}
			}

			// The grass is a diagonal neighbour of the rabbit at (6,6).
			worstCaseInput.Tiles[new Index2(7, 7)] = new PuzzleTile(PuzzleTileTypes.Grass);
			worstCaseInput.AbilityUses[PuzzleTileTypes.Rabbit] = 2;

			// Test:
			var sw = Stopwatch.StartNew();
			// The stopwatch times only this call.
			var worstCaseMove = GetAvailableMove(worstCaseInput);
			sw.Stop();
			Verify.Expect(worstCaseMove.HasValue, "Puzzle checker failurz!");
			Global.LogFormattedInfo("PERF", "Rabbit worst-case runtime: {0} ms", sw.ElapsedMilliseconds);

			// Worst-case check for Sharks.
			Verify.Expect(
				GetAvailableMove(new PuzzleCheckState {
				    Tiles = {
					    [new Index2(0, 0)] = new PuzzleTile(PuzzleTileTypes.Shark),
					    [new Index2(3, 3)] = new PuzzleTile(PuzzleTileTypes.Tuna),
					    [new Index2(3, 4)] = new PuzzleTile(PuzzleTileTypes.Tuna),
					    [new Index2(3, 5)] = new PuzzleTile(PuzzleTileTypes.Tuna),},
				    AbilityUses = { [PuzzleTileTypes.Shark] = 1 }}).HasValue, "Puzzle checker failurz!");

			// This timing also includes building the board inside the Verify call.
			sw = Stopwatch.StartNew();
			Verify.Expect(
				GetAvailableMove(new PuzzleCheckState {
				    Tiles = {
					    [new Index2(0, 0)] = new PuzzleTile(PuzzleTileTypes.Shark),
					    [new Index2(7, 5)] = new PuzzleTile(PuzzleTileTypes.Tuna),
					    [new Index2(7, 6)] = new PuzzleTile(PuzzleTileTypes.Tuna),
					    [new Index2(7, 7)] = new PuzzleTile(PuzzleTileTypes.Tuna),},
				    AbilityUses = { [PuzzleTileTypes.Shark] = 3 }}).HasValue, "Puzzle checker failurz!");

			Global.LogFormattedInfo("PERF", "Shark worst-case runtime: {0} ms", sw.ElapsedMilliseconds);


			//
			// Vulture.
			//

			Action<PuzzleCheckState, PuzzleTileType, Index2> ucAddDeadTile = (puzzle, tileType, location) => {
				// Builds the tile and sets IsDead on it before storing it in the dictionary.
				var lemming = new PuzzleTile(tileType);
				lemming.IsDead = true;
				puzzle.Tiles[location] = lemming;
			};
			var vulturePuzzle = new PuzzleCheckState();
			vulturePuzzle.Tiles[new Index2(0, 0)] = new PuzzleTile(PuzzleTileTypes.Vulture);

			ucAddDeadTile(vulturePuzzle, PuzzleTileTypes.Lemming, new Index2(2, 2));
			ucAddDeadTile(vulturePuzzle, PuzzleTileTypes.Lemming, new Index2(4, 2));
			vulturePuzzle.AbilityUses[PuzzleTileTypes.Vulture] = 1;

			// Two dead lemmings with one Vulture use are expected to give no move; the third,
			// added next, is expected to give one.
			Verify.Expect(!GetAvailableMove(vulturePuzzle).HasValue, "Puzzle checker failurz!");
			ucAddDeadTile(vulturePuzzle, PuzzleTileTypes.Lemming, new Index2(4, 3));
			Verify.Expect(GetAvailableMove(vulturePuzzle).HasValue, "Puzzle checker failurz!");

			// Test the Squirrel ability.
			var squirrelPuzzle = new PuzzleCheckState();
			squirrelPuzzle.Tiles[new Index2(0, 0)] = new PuzzleTile(PuzzleTileTypes.Squirrel);

			squirrelPuzzle.Tiles[new Index2(2, 0)] = new PuzzleTile(PuzzleTileTypes.Berries);
			squirrelPuzzle.Tiles[new Index2(3, 0)] = new PuzzleTile(PuzzleTileTypes.Berries);
			squirrelPuzzle.Tiles[new Index2(4, 0)] = new PuzzleTile(PuzzleTileTypes.Berries);

			// The berries start at column 2, away from the squirrel, and AbilityUses has no entry
			// yet, so no move is expected until one use is added.
			Verify.Expect(!GetAvailableMove(squirrelPuzzle).HasValue, "Puzzle checker failurz!");
			squirrelPuzzle.AbilityUses[PuzzleTileTypes.Squirrel] = 1;
			Verify.Expect(GetAvailableMove(squirrelPuzzle).HasValue, "Puzzle checker failurz!");

			// Berries, acorn and berries in a row with no abilities are expected to give no move.
			Verify.Expect(!GetAvailableMove(new PuzzleCheckState {
				Tiles = {
					[new Index2(0, 0)] = new PuzzleTile(PuzzleTileTypes.Squirrel),
					[new Index2(1, 0)] = new PuzzleTile(PuzzleTileTypes.Berries),
					[new Index2(2, 0)] = new PuzzleTile(PuzzleTileTypes.Acorn),
					[new Index2(3, 0)] = new PuzzleTile(PuzzleTileTypes.Berries)}}).HasValue, "Puzzle checker failurz!");


			// Hawk.
			var hawkPuzzle = new PuzzleCheckState();
			hawkPuzzle.Tiles[new Index2(0, 0)] = new PuzzleTile(PuzzleTileTypes.Hawk);

			hawkPuzzle.Tiles[new Index2(2, 0)] = new PuzzleTile(PuzzleTileTypes.Rabbit);
			hawkPuzzle.Tiles[new Index2(3, 0)] = new PuzzleTile(PuzzleTileTypes.Rabbit);
			hawkPuzzle.Tiles[new Index2(4, 0)] = new PuzzleTile(PuzzleTileTypes.Rabbit);

			// The rabbits are not next to the hawk, so only the ability use added next is expected
			// to produce a move.
			Verify.Expect(!GetAvailableMove(hawkPuzzle).HasValue, "Puzzle checker failurz!");
			hawkPuzzle.AbilityUses[PuzzleTileTypes.Hawk] = 1;
			Verify.Expect(GetAvailableMove(hawkPuzzle).HasValue, "Puzzle checker failurz!");


			// ArcticFox.
			var arcticFoxPuzzle = new PuzzleCheckState();
			arcticFoxPuzzle.Tiles[new Index2(0, 0)] = new PuzzleTile(PuzzleTileTypes.ArcticFox);

			arcticFoxPuzzle.Tiles[new Index2(2, 0)] = new PuzzleTile(PuzzleTileTypes.HardyLemming);
			arcticFoxPuzzle.Tiles[new Index2(3, 0)] = new PuzzleTile(PuzzleTileTypes.HardyLemming);
			arcticFoxPuzzle.Tiles[new Index2(4, 0)] = new PuzzleTile(PuzzleTileTypes.HardyLemming);

			Verify.Expect(!GetAvailableMove(arcticFoxPuzzle).HasValue, "Puzzle checker failurz!");
			arcticFoxPuzzle.AbilityUses[PuzzleTileTypes.ArcticFox] = 1;
			Verify.Expect(GetAvailableMove(arcticFoxPuzzle).HasValue, "Puzzle checker failurz!");

			// Mutually exclusive eatables.
			Verify.Expect(
				!GetAvailableMove(new PuzzleCheckState {
				    Tiles = {
					    [new Index2(0, 0)] = new PuzzleTile(PuzzleTileTypes.Tapir),
					    [new Index2(1, 0)] = new PuzzleTile(PuzzleTileTypes.Fruit),
					    [new Index2(2, 0)] = new PuzzleTile(PuzzleTileTypes.RainforestGrass),
					    [new Index2(3, 0)] = new PuzzleTile(PuzzleTileTypes.Fruit)}}).HasValue, "Puzzle checker failurz!");

			Verify.Expect(GetAvailableMove(new PuzzleCheckState {
					Tiles = {
						[new Index2(0, 0)] = new PuzzleTile(PuzzleTileTypes.Caribou),
						[new Index2(1, 0)] = new PuzzleTile(PuzzleTileTypes.ArcticGrass),
						[new Index2(2, 0)] = new PuzzleTile(PuzzleTileTypes.ArcticGrass),
						[new Index2(3, 0)] = new PuzzleTile(PuzzleTileTypes.ArcticGrass),
						[new Index2(4, 0)] = new PuzzleTile(PuzzleTileTypes.ArcticGrass),
						[new Index2(5, 0)] = new PuzzleTile(PuzzleTileTypes.ArcticGrass),
						[new Index2(1, 1)] = new PuzzleTile(PuzzleTileTypes.Moss),
						[new Index2(2, 1)] = new PuzzleTile(PuzzleTileTypes.Moss),
						[new Index2(3, 1)] = new PuzzleTile(PuzzleTileTypes.Moss),
						[new Index2(4, 1)] = new PuzzleTile(PuzzleTileTypes.Moss)}}).HasValue, "Puzzle checker failurz!");


			// Muskox.
			var arcticWolfPuzzle = new PuzzleCheckState();
			arcticWolfPuzzle.Tiles[new Index2(0, 0)] = new PuzzleTile(PuzzleTileTypes.ArcticWolf);

			arcticWolfPuzzle.Tiles[new Index2(1, 0)] = new PuzzleTile(PuzzleTileTypes.Muskox);
			arcticWolfPuzzle.Tiles[new Index2(2, 0)] = new PuzzleTile(PuzzleTileTypes.ArcticWolf);

			Verify.Expect(!GetAvailableMove(arcticWolfPuzzle).HasValue, "Puzzle checker failurz!");
			arcticWolfPuzzle.AbilityUses[PuzzleTileTypes.ArcticWolf] = 1;
			Verify.Expect(GetAvailableMove(arcticWolfPuzzle).HasValue, "Puzzle checker failurz!");


			// Arctic Wolf 2.
			var arcticWolf2Puzzle = new PuzzleCheckState();
			arcticWolf2Puzzle.Tiles[new Index2(0, 0)] = new PuzzleTile(PuzzleTileTypes.ArcticWolf2);

			arcticWolf2Puzzle.Tiles[new Index2(1, 0)] = new PuzzleTile(PuzzleTileTypes.Caribou);
			arcticWolf2Puzzle.Tiles[new Index2(2, 0)] = new PuzzleTile(PuzzleTileTypes.ArcticWolf2);

			Verify.Expect(!GetAvailableMove(arcticWolf2Puzzle).HasValue, "Puzzle checker failurz!");
			arcticWolf2Puzzle.AbilityUses[PuzzleTileTypes.ArcticWolf2] = 1;
			Verify.Expect(GetAvailableMove(arcticWolf2Puzzle).HasValue, "Puzzle checker failurz!");


			// Hypnotized pieces shouldn't matter for checking.
			var wakingAnacondaPuzzle = new PuzzleCheckState();
			wakingAnacondaPuzzle.Tiles[new Index2(0, 0)] = new PuzzleTile(PuzzleTileTypes.Anaconda);

			wakingAnacondaPuzzle.Tiles[new Index2(1, 0)] = new PuzzleTile(PuzzleTileTypes.Monkey);
			wakingAnacondaPuzzle.Tiles[new Index2(2, 0)] = new PuzzleTile(PuzzleTileTypes.Capybara);
			wakingAnacondaPuzzle.Tiles[new Index2(3, 0)] = new PuzzleTile(PuzzleTileTypes.Monkey);

			// The indexer returns the stored tile object, so this change affects the board itself:
			// at 1 no move is expected, and at 0 one is.
			wakingAnacondaPuzzle.Tiles[new Index2(0, 0)].TurnsBeforeWakesUp = 1;

			Verify.Expect(!GetAvailableMove(wakingAnacondaPuzzle).HasValue, "Puzzle checker failurz!");
			wakingAnacondaPuzzle.Tiles[new Index2(0, 0)].TurnsBeforeWakesUp = 0;
			Verify.Expect(GetAvailableMove(wakingAnacondaPuzzle).HasValue, "Puzzle checker failurz!");


			// Orca.
			var orcaPuzzle = new PuzzleCheckState();
			orcaPuzzle.Tiles[new Index2(0, 0)] = new PuzzleTile(PuzzleTileTypes.Orca);

			orcaPuzzle.Tiles[new Index2(2, 0)] = new PuzzleTile(PuzzleTileTypes.Tuna);

			// The tuna is two squares away, so a move is expected only after the Orca has an
			// ability use.
			Verify.Expect(!GetAvailableMove(orcaPuzzle).HasValue, "Puzzle checker failurz!");
			orcaPuzzle.AbilityUses[PuzzleTileTypes.Orca] = 1;
			Verify.Expect(GetAvailableMove(orcaPuzzle).HasValue, "Puzzle checker failurz!");
		}
	}
}
