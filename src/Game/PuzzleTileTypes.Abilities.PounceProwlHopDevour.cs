/*
 * Implements several tile abilities (pounce, orca prowl, hop, orca devour, zebra charge, plus a
 * shark prowl check) as steps of a puzzle. For each ability, a finder lists the live tiles that
 * can act and a target finder lists where each can go, both tagged with the Target2 selection
 * scene. A script iterator yields PuzzleQuery selections and delays, reading each chosen location
 * once it resumes. It then schedules animations and effects and writes the board with SetTile. A
 * matching Checker tells whether the ability may be offered, usually by trying each move on a
 * PuzzleCheckState and asking MoveChecker whether a move remains afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Impeller;

namespace Game
{
	public static partial class PuzzleTileTypes
	{
		private static partial class Abilities
		{
			/// <summary>
			/// For each shark and each of its prowl destinations, builds a PuzzleCheckState from
			/// the puzzle, moves the shark tile there and sets the Shark ability uses to zero. It
			/// returns true at the first destination where MoveChecker still finds a move, and
			/// false when there are no sharks or no destinations.
			/// </summary>
			public static bool SharkProwlChecker(IPuzzleState puzzle)
			{
				var sharks = FindSharks(puzzle);
				return sharks.Any(prowlTuple =>
				{
					foreach (var prowlDest in FindSharkProwlTarget(puzzle, prowlTuple.Item1))
					{
						PuzzleCheckState puzzleCheck = new PuzzleCheckState(puzzle);
						// The tile is written to the destination before its old key is removed; in
						// the other order the read would find no tile.
						puzzleCheck.Tiles[prowlDest.Item1] = puzzleCheck.Tiles[prowlTuple.Item1];
						puzzleCheck.Tiles.Remove(prowlTuple.Item1);
						puzzleCheck.AbilityUses[Shark] = 0;
						if (MoveChecker.GetAvailableMove(puzzleCheck).HasValue)
						{
							return true;
						}
					}
					return false;
				});
			}

			/// <summary>
			/// Lists live tiles of the pouncer type that have at least one pounce target, so an
			/// empty result means no selection can be offered.
			/// </summary>
			static IEnumerable<Tuple<Index2, Scene>> FindPouncers(IPuzzleState puzzle, PuzzleTileType pouncer, List<PuzzleTileType> pounceTargets)
			{
				return puzzle.Tiles
					.Where(locationAndTile => locationAndTile.Value.Type == pouncer && !locationAndTile.Value.IsDead 
						&& FindPounceTargets(puzzle, locationAndTile.Key, pounceTargets).Count() > 0)
					.Select(locationAndTile => Tuple.Create(locationAndTile.Key, Sprites.UI.Selection.Target2.Scene));
			}

			/// <summary>
			/// Keeps cells returned by GetAdjacentTiles with range 2 that hold a live tile whose
			/// type is in pounceTargets; empty cells are dropped first so Value is never read on an
			/// empty Maybe.
			/// </summary>
			static IEnumerable<Tuple<Index2, Scene>> FindPounceTargets(IPuzzleState puzzle, Index2 pouncerLocation, List<PuzzleTileType> pounceTargets)
			{
				return puzzle.GetAdjacentTiles(pouncerLocation, 2)
					.Where(locationAndTile => locationAndTile.Item2.HasValue)
					.Where(locationAndTile => pounceTargets.Contains(locationAndTile.Item2.Value.Type) && !locationAndTile.Item2.Value.IsDead)
					.Select(locationAndTile => Tuple.Create(locationAndTile.Item1, Sprites.UI.Selection.Target2.Scene));
			}

			/// <summary>
			/// Two selections follow in order, first the pouncer and then its target, and after the
			/// jump animation the pouncer replaces the target tile and earns 150 points.
			/// </summary>
			public static IEnumerable<PuzzleQuery> Pounce(IPuzzle puzzle, PuzzleTileType pouncer, List<PuzzleTileType> pounceTargets)
			{
				LocReturer returner = new LocReturer();

				yield return PuzzleQuery.SelectLocation(FindPouncers(puzzle, pouncer, pounceTargets), returner.Set);
				// Read right after the iterator resumes, so the caller must have invoked the
				// selection callback before advancing it.
				Index2 pouncerLocation = returner.Location;

				Index2 prowlLocation = Index2.Zero;
				// prowlLocation stays Index2.Zero unless the callback runs before the iterator
				// resumes.
				yield return PuzzleQuery.SelectLocation(FindPounceTargets(puzzle, pouncerLocation, pounceTargets), loc => prowlLocation = loc);

				PuzzleTile pouncerTile = puzzle.GetTile( pouncerLocation).Value;
				float animationLength = 1f;
				var moveAnim = pouncerTile.BuildArcticFoxProwlAnimation(pouncerLocation, prowlLocation, out animationLength);
				puzzle.ScheduleAnimation(moveAnim, animationLength);
				Sounds.FoxSquirrelJump.Play();

				yield return new DelayScriptQuery(animationLength);
				puzzle.SpawnParticles(new ParticleEmitter(ParticleEffects.LemmingBurrow, 100, prowlLocation.GetCenterOfSquare(),
								new Layer(PuzzleLayer.TileOverlay2, prowlLocation).SortOrder));
				puzzle.SpawnParticles(new ParticleEmitter(Lemming.DeathParticleEffect.Value, 100, prowlLocation.GetCenterOfSquare(),
							new Layer(PuzzleLayer.TileOverlay2, prowlLocation).SortOrder));
				// Clearing the old cell and then writing the pouncer over the target removes the
				// target tile from the board.
				puzzle.SetTile(pouncerLocation, Maybe.Nothing);
				puzzle.SetTile(prowlLocation, pouncerTile);
				puzzle.AwardPoints(150, pouncer);
				puzzle.PlayScoreAnimation(0, 150, prowlLocation);
			}

			/// <summary>
			/// Does no MoveChecker trial. Because FindPouncers already requires a target, this is
			/// true exactly when some live pouncer has a live target in range.
			/// </summary>
			public static bool PounceChecker(IPuzzleState puzzle, PuzzleTileType pouncer, List<PuzzleTileType> pounceTargets)
			{
				var pouncers = FindPouncers(puzzle, pouncer, pounceTargets);
				return pouncers.Any(prowlTuple =>
				{
					foreach (var prowlDest in FindPounceTargets(puzzle, prowlTuple.Item1, pounceTargets))
					{
						return true;
					}
					return false;
				});
			}

			/// <summary>
			/// Lists live orcas with at least one empty cell to prowl into.
			/// </summary>
			static IEnumerable<Tuple<Index2, Scene>> FindOrcas(IPuzzleState puzzle)
			{
				return puzzle.Tiles
					.Where(locationAndTile => locationAndTile.Value.Type == Orca && !locationAndTile.Value.IsDead
						&& FindOrcaProwlTarget(puzzle, locationAndTile.Key).Count() > 0)
					.Select(locationAndTile => Tuple.Create(locationAndTile.Key, Sprites.UI.Selection.Target2.Scene));
			}

			/// <summary>
			/// Walks each of the four directions from the orca and collects every empty cell up to
			/// the first non-empty one. For example, if the cells one and two steps away are empty
			/// and the third is not, both of those cells become targets in that direction.
			/// </summary>
			static IEnumerable<Tuple<Index2, Scene>> FindOrcaProwlTarget( IPuzzleState puzzle, Index2 orcaLocation)
			{
				var locs = Enumerable.Empty<Tuple<Index2, Scene>>();
				foreach (var dir in DirectionExtensions.FourDirections)
				{
					Index2 tileLocation = orcaLocation + dir.ToIndex2();
					// The walk ends at any cell missing from EmptyLocations, whether it holds a
					// tile or lies off the board's listed cells.
					while (puzzle.EmptyLocations.Contains(tileLocation, Index2.Comparer))
					{
						locs = locs.Concat(new[] { Tuple.Create(tileLocation, Sprites.UI.Selection.Target2.Scene) });
						tileLocation += dir.ToIndex2();
					}
				}
				return locs;
			}

			/// <summary>
			/// FindOrcas lists only orcas with a reachable target, so the second selection is never
			/// empty for a boxed-in orca; OrcaProwlChecker decides whether the move is offered.
			/// </summary>
			public static IEnumerable<PuzzleQuery> OrcaProwl(IPuzzle puzzle)
			{
				LocReturer returner = new LocReturer();

				yield return PuzzleQuery.SelectLocation(FindOrcas(puzzle), returner.Set);
				Index2 orcaLocation = returner.Location;

				// Reuses the same returner, so its Location now holds the destination and no
				// longer the orca.
				yield return PuzzleQuery.SelectLocation(FindOrcaProwlTarget(puzzle, orcaLocation), returner.Set);
				Index2 prowlLocation = returner.Location;

				PuzzleTile orcaTile = puzzle.GetTile( orcaLocation).Value;
				float animationLength;
				var moveAnim = orcaTile.BuildOrcaProwlAnimation(orcaLocation, prowlLocation, out animationLength);
				puzzle.ScheduleAnimation(moveAnim, animationLength);
				yield return new DelayScriptQuery(1.0);
				puzzle.SpawnParticles(new ParticleEmitter(ParticleEffects.LemmingBurrow, 100, prowlLocation.GetCenterOfSquare(),
								new Layer(PuzzleLayer.TileOverlay2, prowlLocation).SortOrder));
				// Clearing first and then setting the destination moves the orca tile; targets
				// come only from EmptyLocations, so nothing is overwritten.
				puzzle.SetTile(orcaLocation, Maybe.Nothing);
				puzzle.SetTile(prowlLocation, orcaTile);
			}
			/// <summary>
			/// Same trial as the shark check: each orca move is applied to a PuzzleCheckState with
			/// Orca uses set to zero, and the result is true if MoveChecker then finds a move.
			/// </summary>
			public static bool OrcaProwlChecker(IPuzzleState puzzle)
			{
				var orcas = FindOrcas(puzzle);
				return orcas.Any(prowlTuple =>
				{
					foreach (var prowlDest in FindOrcaProwlTarget(puzzle, prowlTuple.Item1))
					{
						PuzzleCheckState puzzleCheck = new PuzzleCheckState(puzzle);
						puzzleCheck.Tiles[prowlDest.Item1] = puzzleCheck.Tiles[prowlTuple.Item1];
						puzzleCheck.Tiles.Remove(prowlTuple.Item1);
						puzzleCheck.AbilityUses[Orca] = 0;
						if (MoveChecker.GetAvailableMove(puzzleCheck).HasValue)
						{
							return true;
						}
					}
					return false;
				});
			}

			/// <summary>
			/// Lists live tiles of hopperType that have an empty cell within hopRange.
			/// </summary>
			static IEnumerable<Tuple<Index2, Scene>> FindHoppers(IPuzzleState puzzle, PuzzleTileType hopperType, int hopRange)
			{
				return puzzle.Tiles
					.Where(locationAndTile => locationAndTile.Value.Type == hopperType && !locationAndTile.Value.IsDead
						&& FindHopTarget(puzzle, locationAndTile.Key, hopRange).Count() > 0)
					.Select(locationAndTile => Tuple.Create(locationAndTile.Key, Sprites.UI.Selection.Target2.Scene));
			}

			/// <summary>
			/// Takes the cells GetAdjacentTiles gives for hopRange and keeps only those listed as
			/// empty.
			/// </summary>
			static IEnumerable<Tuple<Index2, Scene>> FindHopTarget(IPuzzleState puzzle, Index2 hopper, int hopRange)
			{
				return puzzle.GetAdjacentTiles(hopper, hopRange)
					.Where(locationAndTile => puzzle.EmptyLocations.Contains(locationAndTile.Item1, Index2.Comparer))
					.Select(locationAndTile => Tuple.Create(locationAndTile.Item1, Sprites.UI.Selection.Target2.Scene));
			}

			/// <summary>
			/// Selects a hopper and an empty target, plays the squirrel-style jump and then moves
			/// the tile once the delay for the animation length has passed.
			/// </summary>
			public static IEnumerable<PuzzleQuery> Hop(IPuzzle puzzle,PuzzleTileType hopperType, int hopRange)
			{
				LocReturer returner = new LocReturer();

				yield return PuzzleQuery.SelectLocation(FindHoppers(puzzle, hopperType, hopRange), returner.Set);
				Index2 hopperLocation = returner.Location;

				yield return PuzzleQuery.SelectLocation(FindHopTarget(puzzle, hopperLocation, hopRange), returner.Set);
				Index2 prowlLocation = returner.Location;

				PuzzleTile hopperTile = puzzle.GetTile( hopperLocation).Value;
				float animationLength = 1f;
				var moveAnim = hopperTile.BuildSquirrelProwlAnimation(hopperLocation, prowlLocation, out animationLength);
				puzzle.ScheduleAnimation(moveAnim, animationLength);
				Sounds.FoxSquirrelJump.Play();

				yield return new DelayScriptQuery(animationLength);
				puzzle.SpawnParticles(new ParticleEmitter(ParticleEffects.LemmingBurrow, 100, prowlLocation.GetCenterOfSquare(),
								new Layer(PuzzleLayer.TileOverlay2, prowlLocation).SortOrder));
				puzzle.SetTile(hopperLocation, Maybe.Nothing);
				puzzle.SetTile(prowlLocation, hopperTile);
			}

			/// <summary>
			/// Tries each hop on a PuzzleCheckState with that hopper type's uses set to zero, and
			/// is true if any result still leaves MoveChecker a move.
			/// </summary>
			public static bool HopChecker(IPuzzleState puzzle, PuzzleTileType hopperType, int hopRange)
			{
				var hoppers = FindHoppers(puzzle, hopperType, hopRange);
				return hoppers.Any(prowlTuple =>
				{
					foreach (var prowlDest in FindHopTarget(puzzle, prowlTuple.Item1, hopRange))
					{
						PuzzleCheckState puzzleCheck = new PuzzleCheckState(puzzle);
						puzzleCheck.Tiles[prowlDest.Item1] = puzzleCheck.Tiles[prowlTuple.Item1];
						puzzleCheck.Tiles.Remove(prowlTuple.Item1);
						puzzleCheck.AbilityUses[hopperType] = 0;
						if (MoveChecker.GetAvailableMove(puzzleCheck).HasValue)
						{
							return true;
						}
					}
					return false;
				});
			}

			/// <summary>
			/// Lists live orcas that have at least one live Tuna within devour range.
			/// </summary>
			static IEnumerable<Tuple<Index2, Scene>> FindOrcasforDevour(IPuzzleState puzzle)
			{
				return puzzle.Tiles
					.Where(locationAndTile => locationAndTile.Value.Type == Orca && !locationAndTile.Value.IsDead 
						&& FindOrcaDevourTargets(puzzle, locationAndTile.Key).Count() > 0)
					.Select(kvp => Tuple.Create(kvp.Key, Sprites.UI.Selection.Target2.Scene));
			}

			/// <summary>
			/// Keeps cells within range 2 that hold a live Tuna.
			/// </summary>
			static IEnumerable<Tuple<Index2, Scene>> FindOrcaDevourTargets(IPuzzleState puzzle, Index2 orcaLocation)
			{
				return puzzle.GetAdjacentTiles(orcaLocation, 2)
					.Where(locationAndTile => locationAndTile.Item2.HasValue)
					.Where(locationAndTile => locationAndTile.Item2.Value.Type == Tuna && !locationAndTile.Item2.Value.IsDead)
					.Select(locationAndTile => Tuple.Create(locationAndTile.Item1, Sprites.UI.Selection.Target2.Scene));
			}

			/// <summary>
			/// After one selection the orca eats every tuna target in turn, darting out and back to
			/// its own cell, and earns 150 points per tuna.
			/// </summary>
			public static IEnumerable<PuzzleQuery> OrcaDevour(IPuzzle puzzle)
			{
				LocReturer returner = new LocReturer();

				yield return PuzzleQuery.SelectLocation(FindOrcasforDevour(puzzle), returner.Set);
				Index2 orcaLocation = returner.Location;
				Index2 prowlLocation = orcaLocation;

				float animationLength = 0.125f;
				PuzzleTile orcaTile = puzzle.GetTile( orcaLocation).Value;
				// ToArray fixes the target list before SetTile removes tunas. A lazy query would
				// be re-evaluated against the changed board, and Last() would then name a
				// different tuple.
				var orcaDevourTargets = FindOrcaDevourTargets(puzzle, orcaLocation).ToArray();
				foreach (var target in orcaDevourTargets)
				{
					var moveAnim = orcaTile.BuildOrcaDevourAnimation(orcaLocation, target.Item1, out animationLength, InterpFuncs.EaseOut);
					puzzle.ScheduleAnimation(moveAnim, animationLength);
					// Tuple == compares references, which works here because both sides come from
					// the same array. With three tunas, OrcaEatTuna plays twice and then
					// OrcaEatTunaEnd plays once, and a single tuna plays only the end sound.
					if (target == orcaDevourTargets.Last())
					{
						Sounds.OrcaEatTunaEnd.Play();
					}
					else
					{
						Sounds.OrcaEatTuna.Play();
					}
					yield return new DelayScriptQuery(animationLength);
					// The particles appear at the tuna's cell but take their sort order from the
					// orca's cell.
					puzzle.SpawnParticles(new ParticleEmitter(ParticleEffects.FishDeath, 100, target.Item1.GetCenterOfSquare(),
								new Layer(PuzzleLayer.TileOverlay2, prowlLocation).SortOrder));
					puzzle.AwardPoints(150, Orca);
					puzzle.PlayScoreAnimation( 0, 150, target.Item1);
					// The tuna is removed only after the outbound delay, before the return
					// animation is scheduled.
					puzzle.SetTile(target.Item1, Maybe.Nothing);
					moveAnim = orcaTile.BuildOrcaDevourAnimation(target.Item1, orcaLocation, out animationLength, InterpFuncs.EaseIn);
					puzzle.ScheduleAnimation(moveAnim, animationLength);
					yield return new DelayScriptQuery(animationLength);
				}
				// Scheduled with zero length and followed by a zero delay, so the unhide and the
				// final particles come right after the last return trip.
				var unhideAnim = orcaTile.BuildOrcaUnhide(orcaLocation);
				puzzle.ScheduleAnimation(unhideAnim, 0);
				yield return new DelayScriptQuery(0);
				puzzle.SpawnParticles(new ParticleEmitter(ParticleEffects.LemmingBurrow, 100, prowlLocation.GetCenterOfSquare(),
								new Layer(PuzzleLayer.TileOverlay2, prowlLocation).SortOrder));
			}

			/// <summary>
			/// Like PounceChecker it runs no MoveChecker trial, so it is true whenever some live
			/// orca has a live tuna in range.
			/// </summary>
			public static bool OrcaDevourChecker(IPuzzleState puzzle)
			{
				var orcas = FindOrcasforDevour(puzzle);
				return orcas.Any(prowlTuple =>
				{
					foreach (var prowlDest in FindOrcaDevourTargets(puzzle, prowlTuple.Item1))
					{
						return true;
					}
					return false;
				});
			}

			/// <summary>
			/// Lists live zebras that have a charge destination.
			/// </summary>
			static IEnumerable<Tuple<Index2, Scene>> FindZebras(IPuzzleState puzzle)
			{
				return puzzle.Tiles
					.Where(locationAndTile => locationAndTile.Value.Type == Zebra && !locationAndTile.Value.IsDead
						&& FindZebraProwlTarget(puzzle, locationAndTile.Key).Count() > 0)
					.Select(locationAndTile => Tuple.Create(locationAndTile.Key, Sprites.UI.Selection.Target2.Scene));
			}

			/// <summary>
			/// Gives at most one cell per direction: the last empty cell before a non-empty one,
			/// looking up to eight steps out. With cells 1 to 3 empty and cell 4 not, j equals 3
			/// yields cell 3 and j equals 4 breaks. A run of nine or more empty cells yields
			/// nothing, because at j equal to 8 cell 9 is still empty and the loop then ends.
			/// </summary>
			static IEnumerable<Tuple<Index2, Scene>> FindZebraProwlTarget(IPuzzleState puzzle, Index2 zebraIndex)
			{
				foreach (Direction dir in DirectionExtensions.FourDirections)
				{
					int j = 1;
					while (j < 9)
					{
						if (!puzzle.EmptyLocations.Contains(zebraIndex + dir.ToIndex2() * j))
							break;
						if (!puzzle.EmptyLocations.Contains(zebraIndex + dir.ToIndex2() * (j + 1)))
						{
							yield return Tuple.Create(zebraIndex + dir.ToIndex2() * j, Sprites.UI.Selection.Target2.Scene);
						}
						++j;
					}
				}
			}

			/// <summary>
			/// Selects a zebra and its destination, schedules the charge animation and moves the
			/// tile at once, with no delay yielded in between.
			/// </summary>
			public static IEnumerable<PuzzleQuery> ZebraProwl(IPuzzle puzzle)
			{
				LocReturer returner = new LocReturer();

				yield return PuzzleQuery.SelectLocation(FindZebras(puzzle), returner.Set);
				Index2 zebraLocation = returner.Location;

				Index2 destination = Index2.Zero;
				yield return PuzzleQuery.SelectLocation(FindZebraProwlTarget(puzzle, zebraLocation),
					loc => destination = loc);

				PuzzleTile zebraTile = puzzle.GetTile(zebraLocation).Value;
				float animationLength;
				var moveAnim = zebraTile.BuildZebraChargeAnimation(zebraLocation, destination, out animationLength);
				puzzle.ScheduleAnimation(moveAnim, animationLength);

				puzzle.SetTile(zebraLocation, Maybe.Nothing);
				puzzle.SetTile(destination, zebraTile);
			}
			/// <summary>
			/// Applies each charge to a PuzzleCheckState with Zebra uses set to zero, and is true
			/// if MoveChecker then finds a move.
			/// </summary>
			public static bool ZebraProwlChecker(IPuzzleState puzzle)
			{
				var zebras = FindZebras(puzzle);
				return zebras.Any(prowlTuple =>
				{
					foreach (var prowlDest in FindZebraProwlTarget(puzzle, prowlTuple.Item1))
					{
						PuzzleCheckState puzzleCheck = new PuzzleCheckState(puzzle);
						puzzleCheck.Tiles[prowlDest.Item1] = puzzleCheck.Tiles[prowlTuple.Item1];
						puzzleCheck.Tiles.Remove(prowlTuple.Item1);
						puzzleCheck.AbilityUses[Zebra] = 0;
						if (MoveChecker.GetAvailableMove(puzzleCheck).HasValue)
						{
							return true;
						}
					}
					return false;
				});
			}
		}

	}
}
