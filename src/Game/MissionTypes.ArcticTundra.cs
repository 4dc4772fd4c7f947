/*
 * Defines the arctic-tundra missions as static MissionType values built with object initializers:
 * three teaching missions (summer, winter, muskox), an open ecosystem mission and two challenges.
 * Each mission lists its tile types and score thresholds, and has an OnInitialize callback that
 * seeds the grid with fixed cells and randomly chosen empty cells. The teaching missions also
 * carry TutorialInfo steps. Each step's OnInitialize lays out a fixed scene, and its Checker ends
 * the step by counting one tile type across the whole grid. The ecosystem-style missions add a
 * BuildFoodweb callback that assembles the food-web diagram for either screen orientation.
 */
using System;
using System.Linq;
using Impeller;

namespace Game {
	public static partial class MissionTypes {
		public static partial class ArcticTundra {
			/// <summary>
			/// Its one ScoreChunk ends the round at 1500 points, and AllowDeath is false, as in the
			/// other two teaching missions.
			/// </summary>
			public static readonly MissionType TheSummer = new MissionType {
				Name = L._("Summer"),
				SaveID = "at-1",
				Preview = Helpers.CreateLevelPreview(Sprites.Tiles.Ground.Arctic.Ground5, PuzzleTileTypes.Lemming),
				TileTypes = new[] { PuzzleTileTypes.ArcticGrass, PuzzleTileTypes.Lemming, PuzzleTileTypes.ArcticWolf },
				ScoreProgression = new[] {
					new ScoreChunk(1500, L._ ("ROUND COMPLETE AT {0}"), ChunkType.Default),
				},
				AllowDeath = false,
				Tutorials = new[] {
					new TutorialInfo {
						InstructionText = L._ ("Eat 3 grass to create a new lemming.\nEat 3 lemmings to create a new wolf."),
						InstructionLocation = new Vector2(310f, 82f),
						OnInitialize = puzzle => {
							// One wolf sits at (2,2) with three lemmings in a line to its right.
							// The Checker wants exactly two wolves on the grid, so the step
							// completes once one new wolf appears, and it stops passing if a third
							// wolf exists.
							puzzle.SetTile(new Index2(2, 2), new PuzzleTile(PuzzleTileTypes.ArcticWolf));
							puzzle.SetTile(new Index2(3, 2), new PuzzleTile(PuzzleTileTypes.Lemming));
							puzzle.SetTile(new Index2(4, 2), new PuzzleTile(PuzzleTileTypes.Lemming));
							puzzle.SetTile(new Index2(5, 2), new PuzzleTile(PuzzleTileTypes.Lemming));
						},
						Checker = puzzle => puzzle.GridSquares.Count (locationAndTile => locationAndTile.Item2.HasValue && locationAndTile.Item2.Value.Type == PuzzleTileTypes.ArcticWolf) == 2,
					},
					new TutorialInfo {
						OnInitialize = puzzle => {
							// A single wolf at (2,4) faces three rows. In each of rows 4 to 6,
							// three grass fill columns 3 to 5 and a lemming ends the row at column
							// 6. The Checker counts every wolf on the grid, wherever it came from,
							// and passes only at exactly four.
							puzzle.SetTile(new Index2(2, 4), new PuzzleTile(PuzzleTileTypes.ArcticWolf));

							puzzle.SetTile(new Index2(3, 4), new PuzzleTile(PuzzleTileTypes.ArcticGrass));
							puzzle.SetTile(new Index2(4, 4), new PuzzleTile(PuzzleTileTypes.ArcticGrass));
							puzzle.SetTile(new Index2(5, 4), new PuzzleTile(PuzzleTileTypes.ArcticGrass));
							puzzle.SetTile(new Index2(6, 4), new PuzzleTile(PuzzleTileTypes.Lemming));

							puzzle.SetTile(new Index2(3, 5), new PuzzleTile(PuzzleTileTypes.ArcticGrass));
							puzzle.SetTile(new Index2(4, 5), new PuzzleTile(PuzzleTileTypes.ArcticGrass));
							puzzle.SetTile(new Index2(5, 5), new PuzzleTile(PuzzleTileTypes.ArcticGrass));
							puzzle.SetTile(new Index2(6, 5), new PuzzleTile(PuzzleTileTypes.Lemming));

							puzzle.SetTile(new Index2(3, 6), new PuzzleTile(PuzzleTileTypes.ArcticGrass));
							puzzle.SetTile(new Index2(4, 6), new PuzzleTile(PuzzleTileTypes.ArcticGrass));
							puzzle.SetTile(new Index2(5, 6), new PuzzleTile(PuzzleTileTypes.ArcticGrass));
							puzzle.SetTile(new Index2(6, 6), new PuzzleTile(PuzzleTileTypes.Lemming));

							// Tags the twelve cells just placed by row: row 4 gets TutorialHackID
							// 0, row 5 gets 1 and row 6 gets 2. This must follow the SetTile calls
							// above, because GetTile(...).Value reads the tile now in each cell.
							// Columns 3 to 6 cover the three grass and the lemming of every row.
							for (var i = 3; i <= 6; ++i) {
								puzzle.GetTile(new Index2(i, 4)).Value.TutorialHackID = 0;
								puzzle.GetTile(new Index2(i, 5)).Value.TutorialHackID = 1;
								puzzle.GetTile(new Index2(i, 6)).Value.TutorialHackID = 2;
							}
						},
						Checker = puzzle => puzzle.GridSquares.Count (locationAndTile => locationAndTile.Item2.HasValue && locationAndTile.Item2.Value.Type == PuzzleTileTypes.ArcticWolf) == 4,
					},
				},
				FactAnimal = PuzzleTileTypes.Lemming,
				OnInitialize = puzzle => {
					// ClearTutorialHackIDs runs before any seeding; the row tags from the second
					// tutorial step are the only TutorialHackID values this file assigns.
					puzzle.ClearTutorialHackIDs ();

					// puzzle.EmptyLocations is read again on every pass, so each Random.Choice
					// picks from the cells empty at that moment. Summer seeds 30 grass and then 6
					// lemmings, 36 tiles in all.
					for (var i = 0; i < 30; i++)
						puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.ArcticGrass));

					for (var i = 0; i < 6; i++)
						puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.Lemming));
				},
			};

			/// <summary>
			/// One Winter-type ScoreChunk ends the round at 1200 points, 300 fewer than summer,
			/// with the same three tile types.
			/// </summary>
			public static readonly MissionType TheWinter = new MissionType {
				Name = L._("Winter"),
				SaveID = "at-2",
				Preview = Helpers.CreateLevelPreview(Sprites.Tiles.Ground.Snow.Tile1, PuzzleTileTypes.ArcticWolf),
				TileTypes = new[] { PuzzleTileTypes.ArcticGrass, PuzzleTileTypes.Lemming, PuzzleTileTypes.ArcticWolf },
				ScoreProgression = new[] {
					new ScoreChunk(1200, L._ ("ROUND COMPLETE AT {0}"), ChunkType.Winter),
				},
				AllowDeath = false,
				Tutorials = new[] {
					new TutorialInfo {
						InstructionText = L._ ("In the winter, lemmings eat\nfood they stored from the summer."),
						InstructionLocation = new Vector2(310f, 82f),
						OnInitialize = puzzle => {
							// StartTransition(true) is called before any tile of this step is
							// placed.
							puzzle.StartTransition(true);

							// Grass rows at (3..5,3) and (3..5,5) sandwich three frozen lemmings
							// at (3..5,4). The wolf at (2,4) sits at the left end of the frozen
							// row. The Checker passes at exactly two wolves, one more than the
							// single wolf placed here.
							puzzle.SetTile(new Index2(3, 3), new PuzzleTile(PuzzleTileTypes.ArcticGrass));
							puzzle.SetTile(new Index2(4, 3), new PuzzleTile(PuzzleTileTypes.ArcticGrass));
							puzzle.SetTile(new Index2(5, 3), new PuzzleTile(PuzzleTileTypes.ArcticGrass));
							puzzle.SetTile(new Index2(2, 4), new PuzzleTile(PuzzleTileTypes.ArcticWolf));

							puzzle.SetTile(new Index2(3, 5), new PuzzleTile(PuzzleTileTypes.ArcticGrass));
							puzzle.SetTile(new Index2(4, 5), new PuzzleTile(PuzzleTileTypes.ArcticGrass));
							puzzle.SetTile(new Index2(5, 5), new PuzzleTile(PuzzleTileTypes.ArcticGrass));

							Helpers.AddFrozenLemming(puzzle, new Index2(3, 4));
							Helpers.AddFrozenLemming(puzzle, new Index2(4, 4));
							Helpers.AddFrozenLemming(puzzle, new Index2(5, 4));
						},
						Checker = puzzle => puzzle.GridSquares.Count (locationAndTile => locationAndTile.Item2.HasValue && locationAndTile.Item2.Value.Type == PuzzleTileTypes.ArcticWolf) == 2,
					},
				},
				FactAnimal = PuzzleTileTypes.ArcticWolf,
				OnInitialize = puzzle => {
					// Seeds 10 grass, 25 burrowed lemmings and 3 wolves, 38 tiles, in that order.
					for (var i = 0; i < 10; i++)
						puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.ArcticGrass));

					for (var i = 0; i < 25; i++)
						puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.LemmingBurrowed));

					for (var i = 0; i < 3; i++)
						puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.ArcticWolf));
				},
			};

			/// <summary>
			/// Muskox joins TileTypes, making four types, and the single round target rises to 2500
			/// points, the highest of the teaching missions.
			/// </summary>
			public static readonly MissionType TheMuskox = new MissionType {
				Name = L._("The Muskox"),
				SaveID = "at-3",
				Preview = Helpers.CreateLevelPreview(Sprites.Tiles.Ground.Snow.Tile1, PuzzleTileTypes.Muskox),
				TileTypes = new[] { PuzzleTileTypes.ArcticGrass, PuzzleTileTypes.Lemming, PuzzleTileTypes.Muskox, PuzzleTileTypes.ArcticWolf },
				ScoreProgression = new[] {
					new ScoreChunk(2500, L._ ("ROUND COMPLETE AT {0}"), ChunkType.Default),
				},
				AllowDeath = false,
				Tutorials = new[] {
					new TutorialInfo {
						InstructionText = L._ ("Muskoxen are huge!\nEat 9 grass to create a new muskox."),
						InstructionLocation = new Vector2(310f, 82f),
						OnInitialize = puzzle => {
							// One muskox at (1,2) sits next to exactly nine grass: five at
							// (2..6,2) and four at (2..5,3), the nine named in the instruction
							// text. The Checker passes at exactly two muskoxen.
							puzzle.SetTile(new Index2(1, 2), new PuzzleTile(PuzzleTileTypes.Muskox));
							puzzle.SetTile(new Index2(2, 2), new PuzzleTile(PuzzleTileTypes.ArcticGrass));
							puzzle.SetTile(new Index2(3, 2), new PuzzleTile(PuzzleTileTypes.ArcticGrass));
							puzzle.SetTile(new Index2(4, 2), new PuzzleTile(PuzzleTileTypes.ArcticGrass));
							puzzle.SetTile(new Index2(5, 2), new PuzzleTile(PuzzleTileTypes.ArcticGrass));
							puzzle.SetTile(new Index2(6, 2), new PuzzleTile(PuzzleTileTypes.ArcticGrass));

							puzzle.SetTile(new Index2(2, 3), new PuzzleTile(PuzzleTileTypes.ArcticGrass));
							puzzle.SetTile(new Index2(3, 3), new PuzzleTile(PuzzleTileTypes.ArcticGrass));
							puzzle.SetTile(new Index2(4, 3), new PuzzleTile(PuzzleTileTypes.ArcticGrass));
							puzzle.SetTile(new Index2(5, 3), new PuzzleTile(PuzzleTileTypes.ArcticGrass));
						},
						Checker = puzzle => puzzle.GridSquares.Count (locationAndTile => locationAndTile.Item2.HasValue && locationAndTile.Item2.Value.Type == PuzzleTileTypes.Muskox) == 2,
					},
					new TutorialInfo {
						InstructionText = L._ ("To eat a muskox, surround it with 2\nwolves and use the \"Hunt\" ability."),
						InstructionLocation = new Vector2(310f, 407f),
						OnInitialize = puzzle => {
							// Row 6 reads grass, grass, wolf, muskox, wolf, grass, so the muskox
							// at (4,6) is flanked by wolves at (3,6) and (5,6). This step places
							// its text at y 407 rather than 82.
							puzzle.SetTile(new Index2(1, 6), new PuzzleTile(PuzzleTileTypes.ArcticGrass));
							puzzle.SetTile(new Index2(2, 6), new PuzzleTile(PuzzleTileTypes.ArcticGrass));
							puzzle.SetTile(new Index2(3, 6), new PuzzleTile(PuzzleTileTypes.ArcticWolf));
							puzzle.SetTile(new Index2(4, 6), new PuzzleTile(PuzzleTileTypes.Muskox));
							puzzle.SetTile(new Index2(5, 6), new PuzzleTile(PuzzleTileTypes.ArcticWolf));
							puzzle.SetTile(new Index2(6, 6), new PuzzleTile(PuzzleTileTypes.ArcticGrass));

							// AwardPoints is called with zero points and the Muskox type once the
							// row is laid out. The Checker then passes at exactly three wolves,
							// one more than the two placed.
							puzzle.AwardPoints(0, PuzzleTileTypes.Muskox);
						},
						Checker = puzzle => puzzle.GridSquares.Count (locationAndTile => locationAndTile.Item2.HasValue && locationAndTile.Item2.Value.Type == PuzzleTileTypes.ArcticWolf) == 3,
					},
				},
				FactAnimal = PuzzleTileTypes.Muskox,
				OnInitialize = puzzle => {
					// Only grass is seeded here, 40 tiles.
					for (var i = 0; i < 40; i++)
						puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.ArcticGrass));
				},
			};

			/// <summary>
			/// Four ScoreChunks alternate Summer and Winter every 1600 points, at 1600, 3200, 4800
			/// and 6400. Each chunk's label names the season that follows it, so the first chunk, a
			/// Summer chunk, announces winter. BaseFoodQuantity 40 matches the 40 grass seeded
			/// below. BuildFoodweb uses the Horizontal sprite when isPortrait is true. Its
			/// DECOMPOSITION label is rotated −90 degrees in landscape and upright in portrait,
			/// with an offset for each case.
			/// </summary>
			public static readonly MissionType Ecosystem = new MissionType {
				Name = L._("Ecosystem"),
				SaveID = "at-4",
				Preview = Sprites.Menus.LevelIcons.Arctic.Scene.Center ().Translate (0f, -25f),
				ReturnToEcosystemSelectWhenComplete = true,
				AllowExtinction = true,
				TileTypes = new[] { PuzzleTileTypes.ArcticGrass, PuzzleTileTypes.Lemming, PuzzleTileTypes.Muskox, PuzzleTileTypes.ArcticWolf, PuzzleTileTypes.ArcticFungus },
				ScoreProgression = new[] {
					new ScoreChunk(1600, L._ ("WINTER STARTS AT {0}"), ChunkType.Summer),
					new ScoreChunk(3200, L._ ("SUMMER STARTS AT {0}"), ChunkType.Winter),
					new ScoreChunk(4800, L._ ("WINTER STARTS AT {0}"), ChunkType.Summer),
					new ScoreChunk(6400, L._ ("ROUND COMPLETE AT {0}"), ChunkType.Winter),
				},
				BaseFoodType = PuzzleTileTypes.ArcticGrass,
				BaseFoodQuantity = 40,
				OnInitialize = puzzle => {
					// Three fungus tiles go to the fixed cells (2,1), (1,6) and (6,4) before the
					// random seeding, which draws from EmptyLocations.
					puzzle.SetTile(new Index2(2, 1), new PuzzleTile(PuzzleTileTypes.ArcticFungus));
					puzzle.SetTile(new Index2(1, 6), new PuzzleTile(PuzzleTileTypes.ArcticFungus));
					puzzle.SetTile(new Index2(6, 4), new PuzzleTile(PuzzleTileTypes.ArcticFungus));

					// The sequence runs muskox, wolf, lemming, grass: 2 + 4 + 12 + 40 = 58 random
					// tiles, or 61 with the fungus. ToArray fixes it before the loop starts
					// placing.
					var tiles = Enumerable.Empty<PuzzleTileType> ()
						.Concat (Enumerable.Repeat (PuzzleTileTypes.Muskox, 2))
						.Concat (Enumerable.Repeat (PuzzleTileTypes.ArcticWolf, 4))
						.Concat (Enumerable.Repeat (PuzzleTileTypes.Lemming, 12))
						.Concat (Enumerable.Repeat (PuzzleTileTypes.ArcticGrass, 40))
						.ToArray ();

					// One location is drawn per tile in array order, so the two muskoxen are
					// placed while the board is emptiest and the grass last.
					foreach (var tileType in tiles) {
						var location = puzzle.Random.Choice(puzzle.EmptyLocations);
						var tile = new PuzzleTile(tileType);
						puzzle.SetTile(location, tile);

						// NextInt(0, 4) gives 0 to 3 steps, assuming an exclusive upper bound.
						// Aging each tile by a random amount staggers when the starting tiles die,
						// instead of having them all expire on the same turn; deathSpiralIsHappening is
						// false, so seeding never moves the season on.
						for (var i = puzzle.Random.NextInt(0, 4); i > 0; i--)
							tile.AdvanceDeathTimer (deathSpiralIsHappening: false);
					}
				},
				BuildFoodweb = (onClick, isPortrait) => Scene.Group(
					isPortrait ? Sprites.UI.FoodWebs.ArcticWolfHorizontal : Sprites.UI.FoodWebs.ArcticWolf,
					Theme.FoodwebButton(onClick, PuzzleTileTypes.ArcticWolf, 135, 59, isPortrait: isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Muskox, 81, 190, true, isPortrait: isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Lemming, 184, 190, isPortrait: isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.ArcticGrass, 132, 317, isPortrait: isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Sun, 128, 440, isPortrait: isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.ArcticFungus, 269, 313, isPortrait: isPortrait),
					Scene.Text((string)L._("DECOMPOSITION"), L.GetFont(FontType.GraphSmall), TextSettings.None, 1024)
						.WithColor(Color4.FromRgbHex(0x670C09))
						.Scale(0.5f)
						.Center()
						.Rotate(isPortrait ? 0f : -90f)
						.Translate(isPortrait ? new Vector2(320f, 302f) : new Vector2(300f, 150f))
				),
				FactAnimal = PuzzleTileTypes.Sun,
			};

			/// <summary>
			/// A hard challenge whose tile types are grass, HardyLemming, ArcticFox and fungus. Its
			/// thresholds, 1600, 2800, 4400 and 5600, make the summer chunks 1600 points wide and
			/// the winter chunks 1200 wide (2800−1600 and 5600−4400). The food web uses the
			/// SimpleLinear sprites, and the DECOMPOSITION label sits at offsets slightly different
			/// from Ecosystem's.
			/// </summary>
			public static readonly MissionType Challenge1 = new MissionType {
				Name = L._("Challenge #1"),
				SaveID = "at-5",
				IsChallenge = ChallengeType.Hard,
				Preview = Helpers.CreateLevelPreview(Sprites.Tiles.Ground.Snow.Tile1, PuzzleTileTypes.ArcticFox),
				ReturnToEcosystemSelectWhenComplete = true,
				AllowExtinction = true,
				TileTypes = new[] { PuzzleTileTypes.ArcticGrass, PuzzleTileTypes.HardyLemming, PuzzleTileTypes.ArcticFox, PuzzleTileTypes.ArcticFungus },
				ScoreProgression = new[] {
					new ScoreChunk(1600, L._ ("WINTER STARTS AT {0}"), ChunkType.Summer),
					new ScoreChunk(2800, L._ ("SUMMER STARTS AT {0}"), ChunkType.Winter),
					new ScoreChunk(4400, L._ ("WINTER STARTS AT {0}"), ChunkType.Summer),
					new ScoreChunk(5600, L._ ("ROUND COMPLETE AT {0}"), ChunkType.Winter),
				},
				BaseFoodType = PuzzleTileTypes.ArcticGrass,
				BaseFoodQuantity = 40,
				FactAnimal = PuzzleTileTypes.ArcticFox,
				OnInitialize = puzzle => {
					// The same three fixed fungus cells as in Ecosystem.
					puzzle.SetTile(new Index2(2, 1), new PuzzleTile(PuzzleTileTypes.ArcticFungus));
					puzzle.SetTile(new Index2(1, 6), new PuzzleTile(PuzzleTileTypes.ArcticFungus));
					puzzle.SetTile(new Index2(6, 4), new PuzzleTile(PuzzleTileTypes.ArcticFungus));

					// 4 foxes, 16 hardy lemmings and 40 grass: 60 random tiles plus the 3 fungus.
					var tiles = Enumerable.Empty<PuzzleTileType> ()
						.Concat (Enumerable.Repeat (PuzzleTileTypes.ArcticFox, 4))
						.Concat (Enumerable.Repeat (PuzzleTileTypes.HardyLemming, 16))
						.Concat (Enumerable.Repeat (PuzzleTileTypes.ArcticGrass, 40))
						.ToArray ();

					foreach (var tileType in tiles) {
						var location = puzzle.Random.Choice(puzzle.EmptyLocations);
						var tile = new PuzzleTile(tileType);
						puzzle.SetTile(location, tile);

						// A tile that draws 2 here has AdvanceDeathTimer called twice; a draw of 0
						// leaves it untouched, because the countdown fails i > 0 at once.
						for (var i = puzzle.Random.NextInt(0, 4); i > 0; i--)
							tile.AdvanceDeathTimer (deathSpiralIsHappening: false);
					}
				},
				BuildFoodweb = (onClick, isPortrait) => Scene.Group(
					isPortrait ? Sprites.UI.FoodWebs.SimpleLinearHorizontal : Sprites.UI.FoodWebs.SimpleLinear,
					Theme.FoodwebButton(onClick, PuzzleTileTypes.ArcticFox, 119, 69, true, isPortrait: isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Lemming, 122, 194, true, isPortrait: isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.ArcticGrass, 122, 311, true, isPortrait: isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Sun, 123, 431, isPortrait: isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.ArcticFungus, 261, 310, isPortrait: isPortrait),
					Scene.Text((string)L._("DECOMPOSITION"), L.GetFont(FontType.GraphSmall), TextSettings.None, 1024)
						.WithColor(Color4.FromRgbHex(0x670C09))
						.Scale(0.5f)
						.Center()
						.Rotate(isPortrait ? 0f : -90f)
						.Translate(isPortrait ? new Vector2(320f, 292f) : new Vector2(284f, 150f))
				)
			};

			/// <summary>
			/// A normal challenge in which Caribou and ArcticWolf2 appear instead of Muskox and
			/// ArcticWolf, with Moss among the tile types. Four equal chunks of 1400 points end the
			/// round at 5600. It is the only mission here that sets WinterBaseFoodType, Moss,
			/// alongside BaseFoodType ArcticGrass. Its food web puts the Moss and ArcticGrass
			/// buttons side by side at y 317.
			/// </summary>
			public static readonly MissionType Challenge2 = new MissionType {
				Name = L._("Challenge #2"),
				SaveID = "at-6",
				IsChallenge = ChallengeType.Normal,
				Preview = Helpers.CreateLevelPreview(Sprites.Tiles.Ground.Snow.Tile1, PuzzleTileTypes.Caribou),
				ReturnToEcosystemSelectWhenComplete = true,
				AllowExtinction = true,
				TileTypes = new[] { PuzzleTileTypes.Moss, PuzzleTileTypes.Lemming, PuzzleTileTypes.Caribou, PuzzleTileTypes.ArcticWolf2, PuzzleTileTypes.ArcticFungus },
				ScoreProgression = new[] {
					new ScoreChunk(1400, L._ ("WINTER STARTS AT {0}"), ChunkType.Summer),
					new ScoreChunk(2800, L._ ("SUMMER STARTS AT {0}"), ChunkType.Winter),
					new ScoreChunk(4200, L._ ("WINTER STARTS AT {0}"), ChunkType.Summer),
					new ScoreChunk(5600, L._ ("ROUND COMPLETE AT {0}"), ChunkType.Winter),
				},
				BaseFoodType = PuzzleTileTypes.ArcticGrass,
				WinterBaseFoodType = PuzzleTileTypes.Moss,
				BaseFoodQuantity = 40,
				FactAnimal = PuzzleTileTypes.Caribou,
				OnInitialize = puzzle => {
					// The same three fixed fungus cells as in the other ecosystem-style missions.
					puzzle.SetTile(new Index2(2, 1), new PuzzleTile(PuzzleTileTypes.ArcticFungus));
					puzzle.SetTile(new Index2(1, 6), new PuzzleTile(PuzzleTileTypes.ArcticFungus));
					puzzle.SetTile(new Index2(6, 4), new PuzzleTile(PuzzleTileTypes.ArcticFungus));

					// 8 lemmings, 2 caribou, 2 ArcticWolf2 and 40 grass: 52 random tiles plus the
					// 3 fungus.
					var tiles = Enumerable.Empty<PuzzleTileType> ()
						.Concat (Enumerable.Repeat (PuzzleTileTypes.Lemming, 8))
						.Concat (Enumerable.Repeat (PuzzleTileTypes.Caribou, 2))
						.Concat (Enumerable.Repeat (PuzzleTileTypes.ArcticWolf2, 2))
						.Concat (Enumerable.Repeat (PuzzleTileTypes.ArcticGrass, 40))
						.ToArray ();

					foreach (var tileType in tiles) {
						var location = puzzle.Random.Choice(puzzle.EmptyLocations);
						var tile = new PuzzleTile(tileType);
						puzzle.SetTile(location, tile);

						// Each tile is aged between zero and three steps, the same staggering used
						// in the other two seeding loops.
						for (var i = puzzle.Random.NextInt(0, 4); i > 0; i--)
							tile.AdvanceDeathTimer (deathSpiralIsHappening: false);
					}
				},
				BuildFoodweb = (onClick, isPortrait) => Scene.Group(
					isPortrait ? Sprites.UI.FoodWebs.CaribouHorizontal : Sprites.UI.FoodWebs.Caribou,
					Theme.FoodwebButton(onClick, PuzzleTileTypes.ArcticWolf, 135, 59, isPortrait: isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Caribou, 83, 181, isPortrait: isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Lemming, 184, 190, isPortrait: isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Moss, 83, 317, isPortrait: isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.ArcticGrass, 184, 317, isPortrait: isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Sun, 128, 440, isPortrait: isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.ArcticFungus, 269, 313, isPortrait: isPortrait),
					Scene.Text((string)L._("DECOMPOSITION"), L.GetFont(FontType.GraphSmall), TextSettings.None, 1024)
						.WithColor(Color4.FromRgbHex(0x670C09))
						.Scale(0.5f)
						.Center()
						.Rotate(isPortrait ? 0f : -90f)
						.Translate(isPortrait ? new Vector2(320f, 302f) : new Vector2(310f, 150f))
				)
			};
		}
	}
}
