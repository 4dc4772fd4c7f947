/*
 * Implements tile abilities as scripts that yield PuzzleQuery steps, which are location selections
 * and timed delays, and change the puzzle once each step is answered. Each ability is paired with
 * a checker that reports whether using it could currently help. Shared finder methods build
 * (square, Target2 sprite) pairs, which feed both the selection queries and the checkers. The
 * scripts read the chosen square right after each SelectLocation yield, so the caller must run the
 * selection callback before resuming the enumerator. The Vulture and Fly checkers simulate the
 * move on a PuzzleCheckState copy and ask MoveChecker for any move, while PoopChecker hands
 * MoveChecker a hypothetical food description.
 */
using Impeller;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Game
{
    public static partial class PuzzleTileTypes
    {
        static partial class Abilities
        {
            /// <summary>
            /// A neighbour counts as a pooper only when the square holds a tile, that tile is of
            /// pooperType, and it is not dead.
            /// </summary>
            static bool IsValidPooper(Tuple<Index2, Maybe<PuzzleTile>> locationAndTile, PuzzleTileType pooperType)
            {
                return locationAndTile.Item2.HasValue
                    && locationAndTile.Item2.Value.Type == pooperType
                    && !locationAndTile.Item2.Value.IsDead;
            }

            /// <summary>
            /// Candidate squares are empty grid squares with at least one living pooper among their
            /// adjacent tiles.
            /// </summary>
            static IEnumerable<Tuple<Index2, Scene>> FindPossiblePoopSquares(IPuzzleState puzzle, PuzzleTileType pooperType)
            {
                return puzzle.GridSquares
                             .Where(locationAndTile => !locationAndTile.Item2.HasValue
                                                    && puzzle.GetAdjacentTiles(locationAndTile.Item1)
                                                             .Any(lat => IsValidPooper(lat, pooperType)))
                             .Select(locationAndTile => Tuple.Create(locationAndTile.Item1, Sprites.UI.Selection.Target2.Scene));
            }

            /// <summary>
            /// Asks for one candidate square, then fills it with a fresh tileToPoopOut tile on
            /// behalf of the first living adjacent pooper found. If no pooper is adjacent when the
            /// script resumes, it ends without changing the board.
            /// </summary>
            public static IEnumerable<PuzzleQuery> Poop(IPuzzle puzzle, PuzzleTileType pooperType, PuzzleTileType tileToPoopOut)
            {
                var returner = new LocReturer();
                yield return PuzzleQuery.SelectLocation(FindPossiblePoopSquares(puzzle, pooperType), returner.Set);
                var emptyLocation = returner.Location;

                Maybe<PuzzleTile> organismToPoop = puzzle.GetAdjacentTiles(emptyLocation)
                                                         .Where(lat => IsValidPooper(lat, pooperType))
                                                         .Select(kvp => kvp.Item2.Value)
                                                         .FirstOrNothing();
                if (organismToPoop.HasValue)
                {
                    Sounds.Poop2.Play();
                    organismToPoop.Value.PlayAbilityAnimation();
                    // The 0.75 second pause lets the sound and ability animation play before the
                    // new tile appears.
                    yield return new DelayScriptQuery(0.75);

                    puzzle.SetTile(emptyLocation, new PuzzleTile(tileToPoopOut));
                }
            }

            /// <summary>
            /// Instead of simulating each placement, this describes every possible poop square as
            /// potential food for pooperType. It returns true when MoveChecker finds a match within
            /// the remaining uses.
            /// </summary>
            public static bool PoopChecker(IPuzzleState puzzle, PuzzleTileType pooperType, PuzzleTileType poopType)
            {
                var hypothetical = new MoveChecker.HypotheticalFood
                {
                    EaterType = pooperType,
                    FoodType = poopType,
                    FoodLocations = new HashSet<Index2>(FindPossiblePoopSquares(puzzle, pooperType).Select(locationAndScene => locationAndScene.Item1), Index2.Comparer),
                    MaxUses = puzzle.AbilityUses.First(kvp => kvp.Key == pooperType).Value,
                };
                return MoveChecker.GetAvailableMatch(puzzle, hypothetical).HasValue;
            }

            /// <summary>
            /// A living huntedType tile qualifies when at least requiredHunters living hunterType
            /// tiles are adjacent. For example, with requiredHunters 2, prey with three living
            /// hunters beside it qualifies, and prey with one does not.
            /// </summary>
            static IEnumerable<Tuple<Index2, Scene>> FindHuntable(IPuzzleState puzzle, PuzzleTileType hunterType, PuzzleTileType huntedType, int requiredHunters)
            {
                return puzzle.Tiles
                             .Where(locationAndTile => locationAndTile.Value.Type == huntedType
                                                    && !locationAndTile.Value.IsDead
                                                    && puzzle.GetAdjacentTiles(locationAndTile.Key).Count(lat => lat.Item2.HasValue && !lat.Item2.Value.IsDead && lat.Item2.Value.Type == hunterType) >= requiredHunters)
                             .Select(locationAndTile => Tuple.Create(locationAndTile.Key, Sprites.UI.Selection.Target2.Scene));
            }

            public static IEnumerable<PuzzleQuery> PackHunt(IPuzzle puzzle, PuzzleTileType hunterType, PuzzleTileType huntedType, int requiredHunters)
            {
                // Overwritten by the selection callback before the first use.
                var huntedLocation = Impeller.Index2.Zero;
                yield return PuzzleQuery.SelectLocation(FindHuntable(puzzle, hunterType, huntedType, requiredHunters), location => huntedLocation = location);

                var animGroup = new AnimationGroup<Scene, Nothing>(Nothing.Value);

                float totalAnimLength = 0;
                const float DelayBetweenAnims = 0.1f;

                var startTime = 0f;
                PuzzleTile firstHunter = null;
                Index2 firstHunterSquare = Index2.Zero;
                // Each adjacent living hunter lunges in turn, starting 0.1 seconds after the
                // previous one. Example: three hunters whose lunges each last 0.5 seconds start at
                // 0, 0.1 and 0.2, which leaves totalAnimLength at 0.7 and startTime at 0.3.
                foreach (var hunter in puzzle.GetAdjacentTiles(huntedLocation).Where(t => t.Item2.HasValue && !t.Item2.Value.IsDead && t.Item2.Value.Type == hunterType))
                {
                    float animLength;
                    animGroup.Add(startTime, hunter.Item2.Value.BuildLungeAnimation(hunter.Item1, huntedLocation, false, out animLength));
                    totalAnimLength = startTime + animLength;
                    startTime += DelayBetweenAnims;


                    // Only the first hunter enumerated is remembered, and it performs the final
                    // lunge.
                    if (firstHunter == null)
                    {
                        firstHunter = hunter.Item2.Value;
                        firstHunterSquare = hunter.Item1;
                    }
                }

                // The prey's consume animation is triggered 0.2 seconds before the staggered
                // lunges finish. In the example above, that is at 0.5.
                animGroup.Add(totalAnimLength - 0.2f, _ => puzzle.ScheduleAnimation(0f, puzzle.GetTile(huntedLocation).Value.BuildConsumeAnimation(huntedLocation)));
                // In the example, startTime becomes 0.5, so the first hunter's second lunge starts
                // then. The true flag distinguishes this lunge from the earlier ones.
                startTime += 0.2f;

                float animLength2;
                animGroup.Add(startTime, firstHunter.BuildLungeAnimation(firstHunterSquare, huntedLocation, true, out animLength2));
                totalAnimLength = startTime + animLength2;

                // The pop sound is timed to the end of the whole group.
                animGroup.Add(totalAnimLength, _ => Sounds.NewCreaturePop.Play());
                // The group is drawn on the TileOverlay layer at the prey's square and is
                // scheduled with its full length.
                puzzle.ScheduleAnimation(new PuzzleLayerItem<IAnimatable<Scene>>(PuzzleLayer.TileOverlay, animGroup, huntedLocation), totalAnimLength);

                // The eat sound and the first particle burst start immediately. A second burst
                // follows after half a second.
                Sounds.WolfPackEat.Play();
                puzzle.SpawnParticles(puzzle.GetTile(huntedLocation).Value.BuildConsumeParticles(huntedLocation));
                yield return new DelayScriptQuery(0.5);
                puzzle.SpawnParticles(puzzle.GetTile(huntedLocation).Value.BuildConsumeParticles(huntedLocation));
                // The script waits the final lunge's length before swapping tiles, so the
                // replacement lands near the end of the animation.
                yield return new DelayScriptQuery(animLength2);

                // The prey's square becomes a new hunterType tile, and 300 points are credited
                // under ArcticWolf.
                puzzle.SetTile(huntedLocation, new PuzzleTile(hunterType));
                puzzle.AwardPoints(300, ArcticWolf);
                puzzle.PlayScoreAnimation(0f, 300, huntedLocation);
            }

            /// <summary>
            /// Unlike the other checkers, this one does no simulation. Any huntable target makes
            /// the ability usable.
            /// </summary>
            public static bool PackHuntChecker(IPuzzleState puzzle, PuzzleTileType hunterType, PuzzleTileType huntedType, int requiredHunters)
            {
                return FindHuntable(puzzle, hunterType, huntedType, requiredHunters).Any();
            }

            /// <summary>
            /// Locations of every living Vulture tile.
            /// </summary>
            static IEnumerable<Index2> FindVultures(IPuzzleState puzzle)
            {
                return puzzle.Tiles.Where(locationAndTile => locationAndTile.Value.Type == Vulture
                                                            && !locationAndTile.Value.IsDead)
                                   .Select(locationAndTile => locationAndTile.Key);
            }

            /// <summary>
            /// Any empty square on the board is a valid destination, however far it is from the
            /// vulture.
            /// </summary>
            static IEnumerable<Tuple<Index2, Scene>> FindVultureProwlTarget(IPuzzleState puzzle)
            {
                return puzzle.EmptyLocations
                             .Select(emptySquare => Tuple.Create(emptySquare, Sprites.UI.Selection.Target2.Scene));
            }

            /// <summary>
            /// The player does not pick the vulture. The first living one found flies, and if none
            /// exists the script yields no query at all.
            /// </summary>
            public static IEnumerable<PuzzleQuery> VultureProwl(IPuzzle puzzle)
            {
                var vultureLocation = FindVultures(puzzle).FirstOrNothing();
                if (!vultureLocation.HasValue)
                    yield break;

                var destination = Index2.Zero;
                yield return PuzzleQuery.SelectLocation(FindVultureProwlTarget(puzzle), loc => destination = loc);
                var vultureTile = puzzle.GetTile(vultureLocation.Value).Value;

                float animationLength;
                var moveAnim = vultureTile.BuildVultureFlyAnimation(vultureLocation.Value, destination, out animationLength);
                // The tile is moved in the puzzle right after scheduling the flight, without
                // waiting for the animation.
                puzzle.ScheduleAnimation(moveAnim, animationLength);
                puzzle.SetTile(vultureLocation.Value, Maybe.Nothing);
                puzzle.SetTile(destination, vultureTile);
            }

            /// <summary>
            /// For every empty destination, this moves the vulture on a fresh copy of the state and
            /// spends one use. It returns true as soon as MoveChecker finds any move on the
            /// resulting board.
            /// </summary>
            public static bool VultureProwlChecker(IPuzzleState puzzle)
            {
                var vultureLocation = FindVultures(puzzle).FirstOrNothing();
                if (!vultureLocation.HasValue)
                    return false;

                foreach (var destination in FindVultureProwlTarget(puzzle))
                {
                    var checkState = new PuzzleCheckState(puzzle);
                    checkState.Tiles[destination.Item1] = checkState.Tiles[vultureLocation.Value];
                    checkState.Tiles.Remove(vultureLocation.Value);
                    // A missing entry is treated as 1, so it becomes 0. An entry of 3 becomes 2.
                    checkState.AbilityUses[Vulture] = checkState.AbilityUses.Get(Vulture).Or(1) - 1;
                    if (MoveChecker.GetAvailableMove(checkState).HasValue)
                        return true;
                }
                return false;
            }

            /// <summary>
            /// Living tiles of flyerType, offered as the flyers the player can choose from.
            /// </summary>
            static IEnumerable<Tuple<Index2, Scene>> FindFlyers(IPuzzleState puzzle, PuzzleTileType flyerType)
            {
                return puzzle.Tiles.Where(locationAndTile => locationAndTile.Value.Type == flyerType
                                                            && !locationAndTile.Value.IsDead)
                                   .Select(locationAndTile => Tuple.Create(locationAndTile.Key, Sprites.UI.Selection.Target2.Scene));
            }

            static IEnumerable<Tuple<Index2, Scene>> FindFlyerTarget(IPuzzleState puzzle)
            {
                return puzzle.EmptyLocations
                             .Select(emptySquare => Tuple.Create(emptySquare, Sprites.UI.Selection.Target2.Scene));
            }

            /// <summary>
            /// Two selections are made in order, first which flyer, then which empty square. The
            /// tile is then moved at once while its hawk flight animation plays.
            /// </summary>
            public static IEnumerable<PuzzleQuery> Fly(IPuzzle puzzle, PuzzleTileType flyerType)
            {
                var returner = new LocReturer();
                yield return PuzzleQuery.SelectLocation(FindFlyers(puzzle, flyerType), returner.Set);
                var flyerLocation = returner.Location;

                var destination = Index2.Zero;
                yield return PuzzleQuery.SelectLocation(FindFlyerTarget(puzzle), loc => destination = loc);
                var flyerTile = puzzle.GetTile(flyerLocation).Value;

                float animationLength;
                var moveAnim = flyerTile.BuildHawkFlyAnimation(flyerLocation, destination, out animationLength);
                puzzle.ScheduleAnimation(moveAnim, animationLength);
                puzzle.SetTile(flyerLocation, Maybe.Nothing);
                puzzle.SetTile(destination, flyerTile);

                // Incubate Hack.
                foreach (var locationAndTile in puzzle.Tiles.Where(locationAndTile => locationAndTile.Value.Type == flyerType.Egg))
                {
                    // After the move, every flyerType.Egg tile recomputes ParentNearby. It becomes
                    // true only if one of its eight neighbours holds a living tile of the egg's
                    // HatchesInto type, so eggs near the flyer's old or new square can change
                    // state.
                    var resetNesting = false;
                    foreach (var direction in DirectionExtensions.EightDirections)
                    {
                        if (puzzle.GetTile(locationAndTile.Key + direction.ToIndex2()).HasValue)
                        {
                            if (puzzle.GetTile(locationAndTile.Key + direction.ToIndex2()).Value.Type == locationAndTile.Value.HatchesInto.Value)
                            {
                                if (!puzzle.GetTile(locationAndTile.Key + direction.ToIndex2()).Value.IsDead)
                                {
                                    resetNesting = true;
                                }
                            }
                        }
                    }
                    puzzle.GetTile(locationAndTile.Key).Value.ParentNearby = resetNesting;
                }
            }

            /// <summary>
            /// Tries every living flyer against every empty square on a copied state and returns
            /// true at the first pairing that leaves MoveChecker a move. Here the flyer's uses are
            /// set to 0 rather than decremented.
            /// </summary>
            public static bool FlyChecker(IPuzzleState puzzle, PuzzleTileType flyerType)
            {
                return FindFlyers(puzzle, flyerType).Any(prowlTuple =>
                {
                    foreach (var destination in FindFlyerTarget(puzzle))
                    {
                        var checkState = new PuzzleCheckState(puzzle);
                        checkState.Tiles[destination.Item1] = checkState.Tiles[prowlTuple.Item1];
                        checkState.Tiles.Remove(prowlTuple.Item1);
                        checkState.AbilityUses[flyerType] = 0;
                        if (MoveChecker.GetAvailableMove(checkState).HasValue)
                            return true;
                    }
                    return false;
                });
            }

            /// <summary>
            /// Living Shark tiles, offered as the sharks the player can choose from.
            /// </summary>
            static IEnumerable<Tuple<Index2, Scene>> FindSharks(IPuzzleState puzzle)
            {
                return puzzle.Tiles.Where(locationAndTile => locationAndTile.Value.Type == Shark
                                                            && !locationAndTile.Value.IsDead)
                                   .Select(locationAndTile => Tuple.Create(locationAndTile.Key, Sprites.UI.Selection.Target2.Scene));
            }

            /// <summary>
            /// Targets are all empty squares anywhere on the board.
            /// </summary>
            static IEnumerable<Tuple<Index2, Scene>> FindSharkProwlTarget(IPuzzleState puzzle, Index2 sharkLocation)
            {
                return puzzle.EmptyLocations
                             .Select(emptySquare => Tuple.Create(emptySquare, Sprites.UI.Selection.Target2.Scene));
            }

            /// <summary>
            /// One returner serves both selections. Each location is read straight after its own
            /// yield, so the second Set does not disturb the first value.
            /// </summary>
            public static IEnumerable<PuzzleQuery> SharkProwl(IPuzzle puzzle)
            {
                var returner = new LocReturer();
                yield return PuzzleQuery.SelectLocation(FindSharks(puzzle), returner.Set);
                var sharkLocation = returner.Location;

                yield return PuzzleQuery.SelectLocation(FindSharkProwlTarget(puzzle, sharkLocation), returner.Set);
                var prowlLocation = returner.Location;
                var sharkTile = puzzle.GetTile(sharkLocation).Value;

                float animationLength;
                var moveAnim = sharkTile.BuildSharkProwlAnimation(sharkLocation, prowlLocation, out animationLength);
                puzzle.ScheduleAnimation(moveAnim, animationLength);
                // The shark stays at its origin during the one second delay. Burrow particles then
                // appear at the destination before the tiles are swapped.
                yield return new DelayScriptQuery(1);

                puzzle.SpawnParticles(new ParticleEmitter(ParticleEffects.LemmingBurrow, 100, GameGlobal.GetCenterOfSquare(prowlLocation), new Layer(PuzzleLayer.TileOverlay2, prowlLocation).SortOrder, 30));
                puzzle.SetTile(sharkLocation, Maybe.Nothing);
                puzzle.SetTile(prowlLocation, sharkTile);
            }
        }
    }
}
