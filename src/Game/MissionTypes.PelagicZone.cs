/*
 * Defines the ocean-zone missions as static MissionType objects: three guided levels (squid and
 * tuna, shark, whale), a free-play ecosystem, and two challenge variants. Each object holds data
 * (tile types, score thresholds, save keys) and lambdas that the puzzle invokes: OnInitialize
 * seeds the board, each TutorialInfo pairs a scripted layout with a Checker predicate that reports
 * when the step is done, OnPointsGained reacts to score changes, and BuildFoodweb assembles the
 * food-web UI. All random placement goes through puzzle.Random and puzzle.EmptyLocations. Two
 * points of coupling: the TheFish initializer clears the tile tags its second tutorial sets, and
 * the Ecosystem and Challenge2 whale hooks are tied to their 1600-point score steps.
 */
using System;
using System.Linq;
using Impeller;
using static Sprites;

namespace Game
{
	public static partial class MissionTypes
	{
		public static partial class PelagicZone
		{
			/// <summary>
			/// Three-tier chain with a single 700-point round; the tutorials teach the rule that
			/// three of one tier make a tile of the next tier.
			/// </summary>
			public static readonly MissionType TheFish = new MissionType
			{
				Name = L._("Squid & Tuna"),
				SaveID = "pz-1",
				Preview = Helpers.CreateLevelPreview(Sprites.Tiles.Ground.Water.Tile2, PuzzleTileTypes.Squid),
				TileTypes = new PuzzleTileType[] { PuzzleTileTypes.Krill, PuzzleTileTypes.Squid, PuzzleTileTypes.Tuna },
				ScoreProgression = new ScoreChunk[] { new ScoreChunk(700, L._("ROUND COMPLETE AT {0}")) },
				AllowDeath = false,
				FactAnimal = PuzzleTileTypes.Squid,
				Tutorials = new TutorialInfo[]
				{
					new TutorialInfo
					{
						// The step's Checker counts every grid square holding a tuna and passes at
						// exactly 2. The board starts with one tuna, so the player must produce
						// one more from the three squid placed beside it.
						InstructionText = L._("Eat 3 krill to create a new squid.\nEat 3 squid to create a new tuna."),
						InstructionLocation = new Vector2(310f, 82f),
						OnInitialize = puzzle =>
						{
							// A tuna at (2,2) with three squid in a line to its right at x = 3..5
							// on row 2.
							puzzle.SetTile(new Index2(2, 2), new PuzzleTile(PuzzleTileTypes.Tuna));
							puzzle.SetTile(new Index2(3, 2), new PuzzleTile(PuzzleTileTypes.Squid));
							puzzle.SetTile(new Index2(4, 2), new PuzzleTile(PuzzleTileTypes.Squid));
							puzzle.SetTile(new Index2(5, 2), new PuzzleTile(PuzzleTileTypes.Squid));
						},
						Checker = (puzzle) => puzzle.GridSquares.Count(locationAndTile => locationAndTile.Item2.HasValue && locationAndTile.Item2.Value.Type == PuzzleTileTypes.Tuna) == 2
					},
					new TutorialInfo
					{
						OnInitialize = puzzle =>
						{
							// A tuna at (2,4), then rows 4, 5 and 6 each hold three krill at x =
							// 3..5 and a squid at x = 6. The Checker needs exactly 4 tuna, so
							// three more must be made beyond the one placed here.
							puzzle.SetTile(new Index2(2, 4), new PuzzleTile(PuzzleTileTypes.Tuna));
							puzzle.SetTile(new Index2(3, 4), new PuzzleTile(PuzzleTileTypes.Krill));
							puzzle.SetTile(new Index2(4, 4), new PuzzleTile(PuzzleTileTypes.Krill));
							puzzle.SetTile(new Index2(5, 4), new PuzzleTile(PuzzleTileTypes.Krill));
							puzzle.SetTile(new Index2(6, 4), new PuzzleTile(PuzzleTileTypes.Squid));

							puzzle.SetTile(new Index2(3, 5), new PuzzleTile(PuzzleTileTypes.Krill));
							puzzle.SetTile(new Index2(4, 5), new PuzzleTile(PuzzleTileTypes.Krill));
							puzzle.SetTile(new Index2(5, 5), new PuzzleTile(PuzzleTileTypes.Krill));
							puzzle.SetTile(new Index2(6, 5), new PuzzleTile(PuzzleTileTypes.Squid));

							puzzle.SetTile(new Index2(3, 6), new PuzzleTile(PuzzleTileTypes.Krill));
							puzzle.SetTile(new Index2(4, 6), new PuzzleTile(PuzzleTileTypes.Krill));
							puzzle.SetTile(new Index2(5, 6), new PuzzleTile(PuzzleTileTypes.Krill));
							puzzle.SetTile(new Index2(6, 6), new PuzzleTile(PuzzleTileTypes.Squid));

							// Tags the four tiles of each row, x = 3..6, with the row's ID: 0 for
							// row 4, 1 for row 5, 2 for row 6. Every tagged square was filled just
							// above, so each GetTile here finds a tile for .Value.
							for (int i = 3; i <= 6; ++i)
							{
								puzzle.GetTile(new Index2(i, 4)).Value.TutorialHackID = 0;
								puzzle.GetTile(new Index2(i, 5)).Value.TutorialHackID = 1;
								puzzle.GetTile(new Index2(i, 6)).Value.TutorialHackID = 2;
							}
						},
						Checker = (puzzle) => puzzle.GridSquares.Count(locationAndTile => locationAndTile.Item2.HasValue && locationAndTile.Item2.Value.Type == PuzzleTileTypes.Tuna) == 4
					}
				},
				OnInitialize = puzzle =>
				{
					// Clears the tags that the second tutorial step set, so tiles on the real
					// board carry none of them.
					puzzle.ClearTutorialHackIDs();
					// Drops 25 krill and then 8 squid, each on a random empty square, for 33
					// starting tiles.
					for (int i = 0; i < 25; ++i)
					{
						puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.Krill));
					}

					for (int i = 0; i < 8; ++i)
					{
						puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.Squid));
					}
				},
			};

			/// <summary>
			/// Adds the shark on top of the TheFish chain, with one 2000-point round. The tutorials
			/// teach eating three tuna, then using the shark's Move ability to reach distant prey.
			/// </summary>
			public static readonly MissionType TheShark = new MissionType
			{
				Name = L._("The Shark"),
				SaveID = "pz-2",
				Preview = Helpers.CreateLevelPreview(Sprites.Tiles.Ground.Water.Tile2, PuzzleTileTypes.Shark),
				TileTypes = new PuzzleTileType[] { PuzzleTileTypes.Krill, PuzzleTileTypes.Squid, PuzzleTileTypes.Tuna, PuzzleTileTypes.Shark },
				ScoreProgression = new ScoreChunk[] { new ScoreChunk(2000, L._("ROUND COMPLETE AT {0}")) },
				AllowDeath = false,
				FactAnimal = PuzzleTileTypes.Shark,
				Tutorials = new TutorialInfo[]
				{
					new TutorialInfo
					{
						// The shark at (2,2) has three tuna in a line beside it. The Checker
						// passes once no tuna remain anywhere on the grid. TargetRestrictions is
						// an empty array here, while the next step lists squares.
						InstructionText = L._("Eat 3 tuna to get a lot of points!"),
						InstructionLocation = new Vector2(310f, 82f),
						OnInitialize = puzzle =>
						{
							puzzle.SetTile(new Index2(2, 2), new PuzzleTile(PuzzleTileTypes.Shark));
							puzzle.SetTile(new Index2(3, 2), new PuzzleTile(PuzzleTileTypes.Tuna));
							puzzle.SetTile(new Index2(4, 2), new PuzzleTile(PuzzleTileTypes.Tuna));
							puzzle.SetTile(new Index2(5, 2), new PuzzleTile(PuzzleTileTypes.Tuna));
						},
						Checker = (puzzle) => puzzle.GridSquares.Count(locationAndTile => locationAndTile.Item2.HasValue && locationAndTile.Item2.Value.Type == PuzzleTileTypes.Tuna) == 0,
						TargetRestrictions = new Index2[0]
					},
					new TutorialInfo
					{
						InstructionText = L._("Sharks can move to hunt far away prey!\nPress the \"Move\" button and select a target."),
						InstructionLocation = new Vector2(310f, 322f),
						OnInitialize = puzzle =>
						{
							// The shark at (1,5) is far from the tuna at (4,5), (5,6) and (6,5),
							// which sit around (5,5). TargetRestrictions lists (1,5) and (5,5),
							// the shark's square and that centre.
							// ForceUpdateContextAbilitiesForTutorial runs after the tiles are
							// placed, so the abilities are refreshed for this layout.
							puzzle.SetTile(new Index2(1, 5), new PuzzleTile(PuzzleTileTypes.Shark));
							puzzle.SetTile(new Index2(4, 5), new PuzzleTile(PuzzleTileTypes.Tuna));
							puzzle.SetTile(new Index2(5, 6), new PuzzleTile(PuzzleTileTypes.Tuna));
							puzzle.SetTile(new Index2(6, 5), new PuzzleTile(PuzzleTileTypes.Tuna));
							((PuzzleState)puzzle).ForceUpdateContextAbilitiesForTutorial();
						},
						Checker = (puzzle) => puzzle.GridSquares.Count(locationAndTile => locationAndTile.Item2.HasValue && locationAndTile.Item2.Value.Type == PuzzleTileTypes.Tuna) == 0,
						TargetRestrictions = new[] { new Index2(1, 5), new Index2(5, 5) }
					},
				},
				OnInitialize = puzzle =>
				{
					// Four fixed L-shaped groups of three tuna, 12 in all: the bottom-left corner
					// (0,6)-(1,7), the top-left corner (0,0)-(1,0), the top-right corner
					// (6,0)-(7,1), and an inner group at (1,4)-(2,5).
					puzzle.SetTile(new Index2(0, 6), new PuzzleTile(PuzzleTileTypes.Tuna));
					puzzle.SetTile(new Index2(0, 7), new PuzzleTile(PuzzleTileTypes.Tuna));
					puzzle.SetTile(new Index2(1, 7), new PuzzleTile(PuzzleTileTypes.Tuna));

					puzzle.SetTile(new Index2(0, 0), new PuzzleTile(PuzzleTileTypes.Tuna));
					puzzle.SetTile(new Index2(0, 1), new PuzzleTile(PuzzleTileTypes.Tuna));
					puzzle.SetTile(new Index2(1, 0), new PuzzleTile(PuzzleTileTypes.Tuna));

					puzzle.SetTile(new Index2(6, 0), new PuzzleTile(PuzzleTileTypes.Tuna));
					puzzle.SetTile(new Index2(7, 0), new PuzzleTile(PuzzleTileTypes.Tuna));
					puzzle.SetTile(new Index2(7, 1), new PuzzleTile(PuzzleTileTypes.Tuna));

					puzzle.SetTile(new Index2(1, 4), new PuzzleTile(PuzzleTileTypes.Tuna));
					puzzle.SetTile(new Index2(2, 4), new PuzzleTile(PuzzleTileTypes.Tuna));
					puzzle.SetTile(new Index2(2, 5), new PuzzleTile(PuzzleTileTypes.Tuna));

					// Adds 15 krill on random empty squares after the fixed tuna, so none of them
					// lands on a tuna square. The context abilities are then refreshed for the
					// finished board.
					for (int i = 0; i < 15; ++i)
					{
						puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.Krill));
					}

					((PuzzleState)puzzle).ForceUpdateContextAbilitiesForTutorial();
				},
			};

			/// <summary>
			/// Krill and whale only, with one 900-point round. Whales come from OnPointsGained, not
			/// from the starting board.
			/// </summary>
			public static readonly MissionType TheWhale = new MissionType
			{
				Name = L._("The Whale"),
				SaveID = "pz-3",
				Preview = Helpers.CreateLevelPreview(Sprites.Tiles.Ground.Water.Tile2, PuzzleTileTypes.Whale),
				TileTypes = new PuzzleTileType[] { PuzzleTileTypes.Krill, PuzzleTileTypes.Whale },
				ScoreProgression = new ScoreChunk[] { new ScoreChunk(900, L._("ROUND COMPLETE AT {0}")) },
				AllowDeath = false,
				FactAnimal = PuzzleTileTypes.Whale,
				Tutorials = new TutorialInfo[]
				{
					new TutorialInfo
					{
						InstructionText = L._("When the whale appears, feed\nher 20 krill for bonus points!"),
						InstructionLocation = new Vector2(310f, 82f),
						OnInitialize = puzzle =>
						{
							puzzle.SetTile(new Index2(1, 2), new PuzzleTile(PuzzleTileTypes.Krill));
							puzzle.SetTile(new Index2(2, 2), new PuzzleTile(PuzzleTileTypes.Krill));
							puzzle.SetTile(new Index2(3, 2), new PuzzleTile(PuzzleTileTypes.Krill));
							puzzle.SetTile(new Index2(4, 2), new PuzzleTile(PuzzleTileTypes.Krill));
							puzzle.SetTile(new Index2(5, 2), new PuzzleTile(PuzzleTileTypes.Krill));
							puzzle.SetTile(new Index2(6, 2), new PuzzleTile(PuzzleTileTypes.Krill));
							puzzle.SetTile(new Index2(1, 3), new PuzzleTile(PuzzleTileTypes.Krill));
							puzzle.SetTile(new Index2(6, 3), new PuzzleTile(PuzzleTileTypes.Krill));
							puzzle.SetTile(new Index2(1, 4), new PuzzleTile(PuzzleTileTypes.Krill));
							puzzle.SetTile(new Index2(2, 4), new PuzzleTile(PuzzleTileTypes.Krill));
							puzzle.SetTile(new Index2(3, 4), new PuzzleTile(PuzzleTileTypes.Whale));
							puzzle.SetTile(new Index2(5, 4), new PuzzleTile(PuzzleTileTypes.Krill));
							puzzle.SetTile(new Index2(6, 4), new PuzzleTile(PuzzleTileTypes.Krill));
							puzzle.SetTile(new Index2(1, 5), new PuzzleTile(PuzzleTileTypes.Krill));
							puzzle.SetTile(new Index2(6, 5), new PuzzleTile(PuzzleTileTypes.Krill));
							puzzle.SetTile(new Index2(1, 6), new PuzzleTile(PuzzleTileTypes.Krill));
							puzzle.SetTile(new Index2(2, 6), new PuzzleTile(PuzzleTileTypes.Krill));
							puzzle.SetTile(new Index2(3, 6), new PuzzleTile(PuzzleTileTypes.Krill));
							puzzle.SetTile(new Index2(4, 6), new PuzzleTile(PuzzleTileTypes.Krill));
							puzzle.SetTile(new Index2(5, 6), new PuzzleTile(PuzzleTileTypes.Krill));
							puzzle.SetTile(new Index2(6, 6), new PuzzleTile(PuzzleTileTypes.Krill));
						},
						Checker = puzzle => puzzle.ScoreTracker.Score == PuzzleTileTypes.Whale.ComboPointValue
					}
				},
				OnInitialize = puzzle =>
				{
					// A fixed pattern of 20 krill across rows 1 to 7: row counts 4, 4, 1, 3, 4, 3,
					// 1. Ten random krill follow, for 30 in total.
					puzzle.SetTile(new Index2(2, 1), new PuzzleTile(PuzzleTileTypes.Krill));
					puzzle.SetTile(new Index2(3, 1), new PuzzleTile(PuzzleTileTypes.Krill));
					puzzle.SetTile(new Index2(4, 1), new PuzzleTile(PuzzleTileTypes.Krill));
					puzzle.SetTile(new Index2(5, 1), new PuzzleTile(PuzzleTileTypes.Krill));

					puzzle.SetTile(new Index2(1, 2), new PuzzleTile(PuzzleTileTypes.Krill));
					puzzle.SetTile(new Index2(2, 2), new PuzzleTile(PuzzleTileTypes.Krill));
					puzzle.SetTile(new Index2(5, 2), new PuzzleTile(PuzzleTileTypes.Krill));
					puzzle.SetTile(new Index2(6, 2), new PuzzleTile(PuzzleTileTypes.Krill));

					puzzle.SetTile(new Index2(1, 3), new PuzzleTile(PuzzleTileTypes.Krill));

					puzzle.SetTile(new Index2(2, 4), new PuzzleTile(PuzzleTileTypes.Krill));
					puzzle.SetTile(new Index2(4, 4), new PuzzleTile(PuzzleTileTypes.Krill));
					puzzle.SetTile(new Index2(5, 4), new PuzzleTile(PuzzleTileTypes.Krill));

					puzzle.SetTile(new Index2(3, 5), new PuzzleTile(PuzzleTileTypes.Krill));
					puzzle.SetTile(new Index2(4, 5), new PuzzleTile(PuzzleTileTypes.Krill));
					puzzle.SetTile(new Index2(5, 5), new PuzzleTile(PuzzleTileTypes.Krill));
					puzzle.SetTile(new Index2(6, 5), new PuzzleTile(PuzzleTileTypes.Krill));

					puzzle.SetTile(new Index2(4, 6), new PuzzleTile(PuzzleTileTypes.Krill));
					puzzle.SetTile(new Index2(5, 6), new PuzzleTile(PuzzleTileTypes.Krill));
					puzzle.SetTile(new Index2(6, 6), new PuzzleTile(PuzzleTileTypes.Krill));

					puzzle.SetTile(new Index2(3, 7), new PuzzleTile(PuzzleTileTypes.Krill));

					for (int i = 0; i < 10; ++i)
					{
						puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.Krill));
					}
				},
				OnPointsGained = (puzzle, tileType, pointsGained) =>
				{
					// Runs on every points gain. When puzzle.TurnCount is 1, the whale goes to the
					// fixed square (6,3). On any later turn it goes to a random empty square.
					if (puzzle.TurnCount == 1)
					{
						puzzle.SetTile(new Index2(6, 3), new PuzzleTile(PuzzleTileTypes.Whale));
					}
					else
					{
						puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.Whale));
					}
				},
			};

			/// <summary>
			/// The full ocean food web, with extinction allowed and four 1600-point steps up to
			/// 6400. BaseFoodType, WinterBaseFoodType and BaseFoodQuantity name krill, squid and a
			/// quantity of 40.
			/// </summary>
			public static readonly MissionType Ecosystem = new MissionType
			{
				Name = L._("Ecosystem"),
				SaveID = "pz-4",
				Preview = Sprites.Menus.LevelIcons.Ocean.Scene.Center().Translate(0f, -25f),
				TileTypes = new PuzzleTileType[] { PuzzleTileTypes.Krill, PuzzleTileTypes.Squid, PuzzleTileTypes.Tuna, PuzzleTileTypes.Shark, PuzzleTileTypes.Whale },
				ReturnToEcosystemSelectWhenComplete = true,
				AllowExtinction = true,
				ScoreProgression = new ScoreChunk[]
				{
					new ScoreChunk(1600, L._("NEXT FLOOD AT {0}")),
					new ScoreChunk(3200, L._("NEXT FLOOD AT {0}")),
					new ScoreChunk(4800, L._("NEXT FLOOD AT {0}")),
					new ScoreChunk(6400, L._("ROUND COMPLETE AT {0}")),
				},
				BaseFoodType = PuzzleTileTypes.Krill,
				WinterBaseFoodType = PuzzleTileTypes.Squid,
				BaseFoodQuantity = 40,
				FactAnimal = PuzzleTileTypes.Tuna,
				OnInitialize = puzzle =>
				{
					// Builds a starting set of 60 tiles: 1 shark, 5 tuna, 14 squid and 40 krill,
					// listed from the top predator down. Each one is placed in that order.
					var tilesToAdd =
						Enumerable.Empty<PuzzleTileType>()
							.Concat(Enumerable.Repeat(PuzzleTileTypes.Shark, 1))
							.Concat(Enumerable.Repeat(PuzzleTileTypes.Tuna, 5))
							.Concat(Enumerable.Repeat(PuzzleTileTypes.Squid, 14))
							.Concat(Enumerable.Repeat(PuzzleTileTypes.Krill, 40))
							.ToArray();

					foreach (var tileType in tilesToAdd)
					{
						var location = puzzle.Random.Choice(puzzle.EmptyLocations);
						var tile = new PuzzleTile(tileType);
						puzzle.SetTile(location, tile);
						// Each tile's death timer is advanced a random number of times, taken from
						// NextInt(0, 4), so starting tiles do not all share the same timer state.
						var deathStepsToAdvance = puzzle.Random.NextInt(0, 4);
						for (int i = 0; i < deathStepsToAdvance; ++i)
						{
							tile.AdvanceDeathTimer();
						}
					}

					// Grants the shark one extra ability use at the start. Challenge1 and
					// Challenge2 make no such call.
					puzzle.AdjustAbilityUses(PuzzleTileTypes.Shark, 1);
				},
				OnPointsGained = (puzzle, tileType, pointsGained) =>
				{
					// Fires when a single gain carries the score across the midpoint of a 1600
					// block, at 800, 2400, 4000 or 5600. For example, 700 plus a 150 gain gives
					// 850: 850 % 1600 = 850 ≥ 800 and 700 % 1600 = 700 < 800, so a whale arrives.
					// Going from 1500 to 1700 gives 1700 % 1600 = 100 and does not fire. A single
					// gain that jumps over the whole 800 to 1599 range, such as 700 to 1700, also
					// does not fire.
					if (puzzle.ScoreTracker.Score % 1600 >= 800 && (puzzle.ScoreTracker.Score - pointsGained) % 1600 < 800)
					{
						// Sets the whale migration count to 1 before bringing one whale in, then
						// plays the surfacing sound.
						puzzle.SetMigrationCount(PuzzleTileTypes.Whale, 1);
						puzzle.MigrateIn(PuzzleTileTypes.Whale, 1);
						Sounds.WhaleSurface.Play();
					}
				},
				BuildFoodweb = (onClick, isPortrait) => Scene.Group(
					isPortrait ? UI.FoodWebs.OceanNormalHorizontal : UI.FoodWebs.OceanNormal,
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Shark, 261f, 65f, true, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Tuna, 267f, 178f, false, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Squid, 263f, 284f, false, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Krill, 119f, 288f, false, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Whale, 118f, 71f, false, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Phytoplankton, 169f, 383f, false, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Sun, 57f, 427f, false, isPortrait)
				),
			};
			
			/// <summary>
			/// Hard challenge: sperm whales, hardy squid and oil, with 1350-point steps to 5400.
			/// There is no OnPointsGained hook, so no whale migrates in here.
			/// </summary>
			public static readonly MissionType Challenge1 = new MissionType
			{
				Name = L._("Challenge #1"),
				SaveID = "pz-5",
				IsChallenge = ChallengeType.Hard,
				Preview = Helpers.CreateLevelPreview(Sprites.Tiles.Ground.Water.Tile2, PuzzleTileTypes.SpermWhale),
				TileTypes = new PuzzleTileType[] { PuzzleTileTypes.Krill, PuzzleTileTypes.HardySquid, PuzzleTileTypes.SpermWhale, PuzzleTileTypes.Oil },
				ReturnToEcosystemSelectWhenComplete = true,
				AllowExtinction = true,
				ScoreProgression = new ScoreChunk[]
				{
					new ScoreChunk(1350, L._("NEXT FLOOD AT {0}")),
					new ScoreChunk(2700, L._("NEXT FLOOD AT {0}")),
					new ScoreChunk(4050, L._("NEXT FLOOD AT {0}")),
					new ScoreChunk(5400, L._("ROUND COMPLETE AT {0}")),
				},
				BaseFoodType = PuzzleTileTypes.Krill,
				WinterBaseFoodType = PuzzleTileTypes.HardySquid,
				BaseFoodQuantity = 40,
				FactAnimal = PuzzleTileTypes.SpermWhale,
				OnInitialize = puzzle =>
				{
					// Builds a starting set of 58 tiles: 2 sperm whales, 2 oil, 14 hardy squid and
					// 40 krill. Each gets the same random death-timer advance used in Ecosystem.
					var tilesToAdd =
						Enumerable.Empty<PuzzleTileType>()
							.Concat(Enumerable.Repeat(PuzzleTileTypes.SpermWhale, 2))
							.Concat(Enumerable.Repeat(PuzzleTileTypes.Oil, 2))
							.Concat(Enumerable.Repeat(PuzzleTileTypes.HardySquid, 14))
							.Concat(Enumerable.Repeat(PuzzleTileTypes.Krill, 40))
							.ToArray();

					foreach (var tileType in tilesToAdd)
					{
						var location = puzzle.Random.Choice(puzzle.EmptyLocations);
						var tile = new PuzzleTile(tileType);
						puzzle.SetTile(location, tile);
						var deathStepsToAdvance = puzzle.Random.NextInt(0, 4);
						for (int i = 0; i < deathStepsToAdvance; ++i)
						{
							tile.AdvanceDeathTimer();
						}
					}
				},
				BuildFoodweb = (onClick, isPortrait) => Scene.Group(
					isPortrait ? UI.FoodWebs.OceanSpermWhaleHorizontal : UI.FoodWebs.OceanSpermWhale,
					Theme.FoodwebButton(onClick, PuzzleTileTypes.SpermWhale, 152f, 69f, false, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Squid, 237f, 186f, false, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Krill, 146f, 279f, false, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Phytoplankton, 196f, 376f, false, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Sun, 85f, 418f, false, isPortrait)
				),
			};

			/// <summary>
			/// Normal challenge that mirrors Ecosystem with orcas in place of the shark. It uses
			/// the same 1600-point steps, the same food-web layout positions and the same mid-block
			/// whale migration.
			/// </summary>
			public static readonly MissionType Challenge2 = new MissionType
			{
				Name = L._("Challenge #2"),
				SaveID = "pz-6",
				IsChallenge = ChallengeType.Normal,
				Preview = Helpers.CreateLevelPreview(Sprites.Tiles.Ground.Water.Tile2, PuzzleTileTypes.Orca),
				TileTypes = new PuzzleTileType[] { PuzzleTileTypes.Krill, PuzzleTileTypes.Squid, PuzzleTileTypes.Tuna, PuzzleTileTypes.Orca, PuzzleTileTypes.Whale},
				ReturnToEcosystemSelectWhenComplete = true,
				AllowExtinction = true,
				ScoreProgression = new ScoreChunk[]
				{
					new ScoreChunk(1600, L._("NEXT FLOOD AT {0}")),
					new ScoreChunk(3200, L._("NEXT FLOOD AT {0}")),
					new ScoreChunk(4800, L._("NEXT FLOOD AT {0}")),
					new ScoreChunk(6400, L._("ROUND COMPLETE AT {0}")),
				},
				BaseFoodType = PuzzleTileTypes.Krill,
				WinterBaseFoodType = PuzzleTileTypes.Squid,
				BaseFoodQuantity = 40,
				FactAnimal = PuzzleTileTypes.Orca,
				OnInitialize = puzzle =>
				{
					// Builds a starting set of 61 tiles: 2 orcas, 5 tuna, 14 squid and 40 krill.
					// Unlike Ecosystem, no extra ability use is granted afterwards.
					var tilesToAdd =
						Enumerable.Empty<PuzzleTileType>()
							.Concat(Enumerable.Repeat(PuzzleTileTypes.Orca, 2))
							.Concat(Enumerable.Repeat(PuzzleTileTypes.Tuna, 5))
							.Concat(Enumerable.Repeat(PuzzleTileTypes.Squid, 14))
							.Concat(Enumerable.Repeat(PuzzleTileTypes.Krill, 40))
							.ToArray();

					foreach (var tileType in tilesToAdd)
					{
						var location = puzzle.Random.Choice(puzzle.EmptyLocations);
						var tile = new PuzzleTile(tileType);
						puzzle.SetTile(location, tile);
						var deathStepsToAdvance = puzzle.Random.NextInt(0, 4);
						for (int i = 0; i < deathStepsToAdvance; ++i)
						{
							tile.AdvanceDeathTimer();
						}
					}
				},
				OnPointsGained = (puzzle, tileType, pointsGained) =>
				{
					// Uses the same crossing test as Ecosystem: a whale migrates in when one gain
					// carries the score past 800, 2400, 4000 or 5600.
					if (puzzle.ScoreTracker.Score % 1600 >= 800 && (puzzle.ScoreTracker.Score - pointsGained) % 1600 < 800)
					{
						puzzle.SetMigrationCount(PuzzleTileTypes.Whale, 1);
						puzzle.MigrateIn(PuzzleTileTypes.Whale, 1);
						Sounds.WhaleSurface.Play();
					}
				},
				BuildFoodweb = (onClick, isPortrait) => Scene.Group(
					isPortrait ? UI.FoodWebs.OceanNormalHorizontal : UI.FoodWebs.OceanNormal,
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Orca, 261f, 65f, true, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Tuna, 267f, 178f, false, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Squid, 263f, 284f, false, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Krill, 119f, 288f, false, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Whale, 118f, 71f, false, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Phytoplankton, 169f, 383f, false, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Sun, 57f, 427f, false, isPortrait)
				),
			};
		}
	}
}
