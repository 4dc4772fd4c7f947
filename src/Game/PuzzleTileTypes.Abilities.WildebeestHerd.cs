/*
 * Implements the wildebeest herd ability. The player picks one of eight board squares, each
 * standing for a compass direction, and every wildebeest able to move that way shifts one square.
 * FindWildebeestHerdTarget offers a square for each direction in which at least one wildebeest can
 * move. WildebeestHerd yields a location query, reads the choice from a LocReturer, then animates
 * and moves the tiles. WildebeestHerdChecker simulates each offered direction on a copy of the
 * state. The three direction-to-square tables must stay in agreement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Impeller;

namespace Game
{
	public static partial class PuzzleTileTypes
	{
		static partial class Abilities
		{
			/// <summary>
			/// Recursive: a chain of wildebeests can move only if it ends in an empty square. For
			/// example, with wildebeests at (2,3) and (3,3) and (4,3) empty, both can move east.
			/// </summary>
			static bool CanWildebeestMove(IPuzzleState puzzle, Index2 wildebeestIndex, Direction direction)
			{
				if(puzzle.EmptyLocations.Contains(wildebeestIndex + direction.ToIndex2()))
					return true;
				if(puzzle.Tiles.Get(wildebeestIndex + direction.ToIndex2()).HasValue)
				{
					if(puzzle.Tiles.Get(wildebeestIndex + direction.ToIndex2()).Value.Type == PuzzleTileTypes.Wildebeest)
						return CanWildebeestMove(puzzle, wildebeestIndex + direction.ToIndex2(), direction);
				}
				return false;
			}

			static IEnumerable<Tuple<Index2, Scene>> FindWildebeestHerdTarget(IPuzzleState puzzle)
			{
				var directionTargets = new Dictionary<Direction, Index2>()
				{
						{Direction.NW, new Index2(0, 0)},
						{Direction.N, new Index2(3, 0)},
						{Direction.NE, new Index2(7, 0)},
						{Direction.E, new Index2(7, 3)},
						{Direction.SE, new Index2(7, 7)},
						{Direction.S, new Index2(4, 7)},
						{Direction.SW, new Index2(0, 7)},
						{Direction.W, new Index2(0, 4)},
				};

				foreach(var direction in DirectionExtensions.EightDirections)
				{
					if(puzzle.Tiles.Where(x => x.Value.Type == Wildebeest).Where(x => CanWildebeestMove(puzzle, x.Key, direction)).Any())
						yield return Tuple.Create(directionTargets[direction], Sprites.UI.Selection.Target2.Scene);
				}
			}

			public static IEnumerable<PuzzleQuery> WildebeestHerd(IPuzzle puzzle)
			{
				var directionTargets = new Dictionary<Index2, Direction>()
				{
						{new Index2(0, 0), Direction.NW},
						{new Index2(3, 0), Direction.N},
						{new Index2(7, 0), Direction.NE},
						{new Index2(7, 3), Direction.E},
						{new Index2(7, 7), Direction.SE},
						{new Index2(4, 7), Direction.S},
						{new Index2(0, 7), Direction.SW},
						{new Index2(0, 4), Direction.W},
				};

				// Carries the square chosen in the query's callback out to the code after the
				// yield.
				var returner = new LocReturer();

				yield return PuzzleQuery.SelectLocation(FindWildebeestHerdTarget(puzzle), returner.Set);
				// The lookup throws unless the chosen square is one of the eight table keys.
				var directionToMoveIn = directionTargets[returner.Location];

				// The herd is listed before any tile changes, so moving tiles cannot alter which
				// wildebeests move.
				var wildebeestList = puzzle.Tiles.Where(x => x.Value.Type == Wildebeest && CanWildebeestMove(puzzle, x.Key, directionToMoveIn)).ToList();
				var assignedSpaces = new HashSet<Index2>();
				var leftSpaces = new HashSet<Index2>();

				foreach(var wildebeest in wildebeestList)
				{
					float time;
					var anim = wildebeest.Value.BuildSquirrelProwlAnimation(wildebeest.Key, wildebeest.Key + directionToMoveIn.ToIndex2(), out time);
					puzzle.ScheduleAnimation(anim, time);

					assignedSpaces.Add(wildebeest.Key + directionToMoveIn.ToIndex2());
					leftSpaces.Add(wildebeest.Key);
					puzzle.SetTile(wildebeest.Key + directionToMoveIn.ToIndex2(), wildebeest.Value);
				}
				// Only squares left and not refilled are cleared. In the example chain moving
				// east, (3,3) is both left and assigned, so only (2,3) becomes empty.
				foreach(var leftSpace in leftSpaces)
				{
					if(!assignedSpaces.Contains(leftSpace))
						puzzle.SetTile(leftSpace, Maybe.Nothing);
				}
			}

			class LocReturer
			{
				public Index2 Location;

				public void Set(Index2 newLocation)
				{
					Location = newLocation;
				}
			}

			public static bool WildebeestHerdChecker(IPuzzleState puzzle)
			{
				var directionTargets = new Dictionary<Index2, Direction>()
				{
						{new Index2(0, 0), Direction.NW},
						{new Index2(3, 0), Direction.N},
						{new Index2(7, 0), Direction.NE},
						{new Index2(7, 3), Direction.E},
						{new Index2(7, 7), Direction.SE},
						{new Index2(4, 7), Direction.S},
						{new Index2(0, 7), Direction.SW},
						{new Index2(0, 4), Direction.W},
				};

				// Returns true only when at least one target exists and the whole herd, moved in
				// one of the offered directions, leaves MoveChecker an available move.
				return FindWildebeestHerdTarget(puzzle).Any(prowlTuple => {
					foreach(var target in FindWildebeestHerdTarget(puzzle)) {
						var directionToMoveIn = directionTargets[target.Item1];

						var newState = new PuzzleCheckState(puzzle);
						var herd = puzzle.Tiles.Where(x => x.Value.Type == Wildebeest && CanWildebeestMove(puzzle, x.Key, directionToMoveIn)).ToList();
						// The tiles are captured before removal, so they can be written to their
						// new squares afterwards.
						var herdTiles = herd.Select(x => newState.Tiles[x.Key]).ToList();
						// This copy starts over for each direction, and the check runs only
						// after the whole herd has moved.
						foreach(var wildebeest in herd)
							newState.Tiles.Remove(wildebeest.Key);
						// All sources are removed before any destination is written. Otherwise
						// removing a source that is also a destination would delete a tile that
						// had just moved there.
						for(int i = 0; i < herd.Count; i++)
							newState.Tiles[herd[i].Key + directionToMoveIn.ToIndex2()] = herdTiles[i];

						newState.AbilityUses[PuzzleTileTypes.Wildebeest] = 0;

						if(MoveChecker.GetAvailableMove(newState).HasValue) {
							return true;
						}
					}
					return false;
				});
			}
		}
	}
}
