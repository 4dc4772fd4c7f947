/*
 * Defines the Forest Clearing missions as static, read-only MissionType objects. Each one sets its
 * tile types, score thresholds and flags, and gives lambdas that take the puzzle and change it
 * through SetTile, GetTile, Random and EmptyLocations. The first three missions hold scripted
 * tutorial steps: each step's OnInitialize places fixed tiles and its Checker returns true once a
 * condition on the whole grid holds. The mission-level OnInitialize seeds the board with random
 * tiles. The last three missions share one opening pattern (three fungus tiles, then a shuffled
 * spawn list with random ageing) and differ mainly in species, base food and food-web layout.
 */
using System;
using System.Linq;
using Impeller;

namespace Game
{
	public static partial class MissionTypes
	{
		public static partial class ForestClearing
		{
			/// <summary>
			/// Introductory mission with only grass and rabbits: one 800-point chunk ends the
			/// round, and AllowDeath is false.
			/// </summary>
			public static readonly MissionType TheRabbit = new MissionType
			{
				Name = L._("The Rabbit", string.Empty),
				SaveID = "fc-1",
				Preview = Helpers.CreateLevelPreview(Sprites.Tiles.Ground.Forest.Ground5, PuzzleTileTypes.Rabbit),

				TileTypes = new PuzzleTileType[] {
					PuzzleTileTypes.Grass,
					PuzzleTileTypes.Rabbit,
				},

				ScoreProgression = new ScoreChunk[] {
					new ScoreChunk(800, L._("ROUND COMPLETE AT {0}", string.Empty), ChunkType.Default),
				},

				AllowDeath = false,

				HandAnimationPath = new Index2[] { new Index2(1, 2), new Index2(2, 2), new Index2(3, 3), new Index2(4, 2) },

				Tutorials = new TutorialInfo[] {
					new TutorialInfo {
						InstructionText = L._("Eat 3 grass to create a new rabbit.", string.Empty),
						InstructionLocation = new Vector2(310f, 82f),
						
						OnInitialize = puzzle =>
						{
							// The rabbit and the first three grass tiles sit on the same cells as
							// HandAnimationPath: (1,2), (2,2), (3,3) and (4,2). The extra grass at
							// (5,3), (6,3) and (6,2) means six grass tiles in all must be cleared
							// before the Checker passes.
							puzzle.SetTile(new Index2(1, 2), new PuzzleTile(PuzzleTileTypes.Rabbit));
							puzzle.SetTile(new Index2(2, 2), new PuzzleTile(PuzzleTileTypes.Grass));
							puzzle.SetTile(new Index2(3, 3), new PuzzleTile(PuzzleTileTypes.Grass));
							puzzle.SetTile(new Index2(4, 2), new PuzzleTile(PuzzleTileTypes.Grass));
							puzzle.SetTile(new Index2(5, 3), new PuzzleTile(PuzzleTileTypes.Grass));
							puzzle.SetTile(new Index2(6, 3), new PuzzleTile(PuzzleTileTypes.Grass));
							puzzle.SetTile(new Index2(6, 2), new PuzzleTile(PuzzleTileTypes.Grass));
						},

						Checker = puzzle => 
						{
							// GridSquares yields (location, tile) pairs whose tile may be absent,
							// so HasValue skips empty squares. The step passes only when no Grass
							// tile is left anywhere on the grid.
							return !puzzle.GridSquares.Any(locationAndTile => locationAndTile.Item2.HasValue && locationAndTile.Item2.Value.Type == PuzzleTileTypes.Grass);
						},
					},
					new TutorialInfo {
						InstructionText = L._("Rabbits eat their own poop for nutrition!\nPress the \"Poop\" button and select a target.", string.Empty),
						InstructionLocation = new Vector2(310f, 407f),
						
						OnInitialize = puzzle =>
						{
							// The rabbit at (2,6) and the grass at (4,6) and (5,6) leave (3,6)
							// empty. That gap is the only cell listed in TargetRestrictions for
							// this step.
							puzzle.SetTile(new Index2(2, 6), new PuzzleTile(PuzzleTileTypes.Rabbit));
							puzzle.SetTile(new Index2(4, 6), new PuzzleTile(PuzzleTileTypes.Grass));
							puzzle.SetTile(new Index2(5, 6), new PuzzleTile(PuzzleTileTypes.Grass));
						},

						Checker = puzzle => 
						{
							// Uses the same completion rule as the first step: every Grass tile on
							// the grid must be gone.
							return !puzzle.GridSquares.Any(locationAndTile => locationAndTile.Item2.HasValue && locationAndTile.Item2.Value.Type == PuzzleTileTypes.Grass);
						},

						TargetRestrictions = new Index2[] { new Index2(3, 6) },
					}
				},

				FactAnimal = PuzzleTileTypes.Rabbit,

				OnInitialize = puzzle =>
				{
					// Drops 25 grass tiles, one per pass, each on a cell drawn by puzzle.Random
					// from EmptyLocations. EmptyLocations is read again on every pass.
					for (int i = 0; i < 25; ++i) puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.Grass));
				},

				NormalInstructions = L._("Continue making matches to earn\npoints and win the round!", string.Empty)
			};

			/// <summary>
			/// Second mission, which adds foxes on top of grass and rabbits. It needs 1800 points
			/// in a single chunk and keeps AllowDeath false.
			/// </summary>
			public static readonly MissionType TheFox = new MissionType
			{
				Name = L._("The Fox", string.Empty),
				SaveID = "fc-2",
				Preview = Helpers.CreateLevelPreview(Sprites.Tiles.Ground.Forest.Ground5, PuzzleTileTypes.Fox),

				TileTypes = new PuzzleTileType[] {
					PuzzleTileTypes.Grass,
					PuzzleTileTypes.Rabbit,
					PuzzleTileTypes.Fox,
				},

				ScoreProgression = new ScoreChunk[] {
					new ScoreChunk(1800, L._("ROUND COMPLETE AT {0}", string.Empty), ChunkType.Default),
				},

				AllowDeath = false,

				Tutorials = new TutorialInfo[] {
					new TutorialInfo {
						InstructionText = L._("Eat 3 rabbits to create a new fox.", string.Empty),
						InstructionLocation = new Vector2(310f, 82f),
						
						OnInitialize = puzzle =>
						{
							// Places a fox at (2,2) followed by three rabbits in a row at (3,2)
							// through (5,2), matching the "eat 3 rabbits" instruction.
							puzzle.SetTile(new Index2(2, 2), new PuzzleTile(PuzzleTileTypes.Fox));
							puzzle.SetTile(new Index2(3, 2), new PuzzleTile(PuzzleTileTypes.Rabbit));
							puzzle.SetTile(new Index2(4, 2), new PuzzleTile(PuzzleTileTypes.Rabbit));
							puzzle.SetTile(new Index2(5, 2), new PuzzleTile(PuzzleTileTypes.Rabbit));
						},

						Checker = puzzle => 
						{
							// Uses an exact count, not a minimum: the step passes when exactly two
							// Fox tiles are on the grid, the placed fox plus one new fox. A third
							// fox would make the check fail again.
							return puzzle.GridSquares.Count(locationAndTile => locationAndTile.Item2.HasValue && locationAndTile.Item2.Value.Type == PuzzleTileTypes.Fox) == 2;
						},
					},

					new TutorialInfo {
						OnInitialize = puzzle =>
						{
							// Lays out a 3×3 grass block in columns 3–5 and rows 4–6, with a
							// rabbit closing each row in column 6 and a fox at (2,4). This step
							// has no InstructionText or InstructionLocation.
							puzzle.SetTile(new Index2(2, 4), new PuzzleTile(PuzzleTileTypes.Fox));
							puzzle.SetTile(new Index2(3, 4), new PuzzleTile(PuzzleTileTypes.Grass));
							puzzle.SetTile(new Index2(4, 4), new PuzzleTile(PuzzleTileTypes.Grass));
							puzzle.SetTile(new Index2(5, 4), new PuzzleTile(PuzzleTileTypes.Grass));
							puzzle.SetTile(new Index2(6, 4), new PuzzleTile(PuzzleTileTypes.Rabbit));
							puzzle.SetTile(new Index2(3, 5), new PuzzleTile(PuzzleTileTypes.Grass));
							puzzle.SetTile(new Index2(4, 5), new PuzzleTile(PuzzleTileTypes.Grass));
							puzzle.SetTile(new Index2(5, 5), new PuzzleTile(PuzzleTileTypes.Grass));
							puzzle.SetTile(new Index2(6, 5), new PuzzleTile(PuzzleTileTypes.Rabbit));
							puzzle.SetTile(new Index2(3, 6), new PuzzleTile(PuzzleTileTypes.Grass));
							puzzle.SetTile(new Index2(4, 6), new PuzzleTile(PuzzleTileTypes.Grass));
							puzzle.SetTile(new Index2(5, 6), new PuzzleTile(PuzzleTileTypes.Grass));
							puzzle.SetTile(new Index2(6, 6), new PuzzleTile(PuzzleTileTypes.Rabbit));

							// Tags every tile in columns 3 to 6 with its row index minus 4: row 4
							// gets 0, row 5 gets 1 and row 6 gets 2. The .Value reads rely on the
							// placements just above having filled all twelve of those cells.
							for (int x = 3; x <= 6; ++x)
							{
								puzzle.GetTile(new Index2(x, 4)).Value.TutorialHackID = 0;
								puzzle.GetTile(new Index2(x, 5)).Value.TutorialHackID = 1;
								puzzle.GetTile(new Index2(x, 6)).Value.TutorialHackID = 2;
							}
						},

						Checker = puzzle => 
						{
							// Passes when exactly four Fox tiles are counted across the whole
							// grid.
							return puzzle.GridSquares.Count(locationAndTile => locationAndTile.Item2.HasValue && locationAndTile.Item2.Value.Type == PuzzleTileTypes.Fox) == 4;
						},
					},
				},

				FactAnimal = PuzzleTileTypes.Fox,

				OnInitialize = puzzle =>
				{
					// Called before seeding, so the TutorialHackID tags set in the second tutorial
					// step are cleared before normal play.
					puzzle.ClearTutorialHackIDs();

					// Seeds 25 grass tiles first and then 8 rabbits, each on a random cell taken
					// from EmptyLocations.
					for (int i = 0; i < 25; ++i) puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.Grass));
					for (int i = 0; i < 8; ++i) puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.Rabbit));
				},
			};

			/// <summary>
			/// Third mission, which adds fungus. Its single chunk ends the round at 450 points.
			/// Unlike the first two missions it does not set AllowDeath.
			/// </summary>
			public static readonly MissionType TheFungus = new MissionType
			{
				Name = L._("The Fungus", string.Empty),
				SaveID = "fc-3",
				Preview = Helpers.CreateLevelPreview(Sprites.Tiles.Ground.Forest.Ground5, PuzzleTileTypes.Fungus),

				TileTypes = new PuzzleTileType[] {
					PuzzleTileTypes.Grass,
					PuzzleTileTypes.Rabbit,
					PuzzleTileTypes.Fox,
					PuzzleTileTypes.Fungus,
				},

				ScoreProgression = new ScoreChunk[] {
					new ScoreChunk(450, L._("ROUND COMPLETE AT {0}", string.Empty), ChunkType.Default),
				},

				Tutorials = new TutorialInfo[] {
					new TutorialInfo {
						InstructionText = L._("Making matches advances time.\nIn time, all things will die.", string.Empty),
						InstructionLocation = new Vector2(310f, 82f),
						
						OnInitialize = puzzle =>
						{
							// The rabbit and the fox get a second constructor argument of 1, while
							// the grass tiles use the one-argument constructor. Cell (5,2) is left
							// empty between the grass and the fox.
							puzzle.SetTile(new Index2(1, 2), new PuzzleTile(PuzzleTileTypes.Rabbit, 1));
							puzzle.SetTile(new Index2(2, 2), new PuzzleTile(PuzzleTileTypes.Grass));
							puzzle.SetTile(new Index2(3, 2), new PuzzleTile(PuzzleTileTypes.Grass));
							puzzle.SetTile(new Index2(4, 2), new PuzzleTile(PuzzleTileTypes.Grass));
							puzzle.SetTile(new Index2(6, 2), new PuzzleTile(PuzzleTileTypes.Fox, 1));
						},

						Checker = puzzle => 
						{
							// Counts only foxes whose IsDead flag is set. The step passes when
							// exactly one such fox exists.
							return puzzle.GridSquares.Count(locationAndTile => locationAndTile.Item2.HasValue && locationAndTile.Item2.Value.Type == PuzzleTileTypes.Fox && locationAndTile.Item2.Value.IsDead) == 1;
						},
					},

					new TutorialInfo {
						InstructionText = L._("The fungus decomposes dead things\nwhen matched 2 at a time.", string.Empty),
						InstructionLocation = new Vector2(310f, 322f),
						
						OnInitialize = puzzle =>
						{
							// The rabbits and foxes here all take a second argument of 0. The
							// fungus sits at (2,6), next to the rabbit at (3,6).
							puzzle.SetTile(new Index2(2, 6), new PuzzleTile(PuzzleTileTypes.Fungus));
							puzzle.SetTile(new Index2(3, 6), new PuzzleTile(PuzzleTileTypes.Rabbit, 0));
							puzzle.SetTile(new Index2(4, 5), new PuzzleTile(PuzzleTileTypes.Fox, 0));
							puzzle.SetTile(new Index2(5, 5), new PuzzleTile(PuzzleTileTypes.Rabbit, 0));
							puzzle.SetTile(new Index2(5, 6), new PuzzleTile(PuzzleTileTypes.Fox, 0));
						},

						Checker = puzzle => 
						{
							// Passes when exactly two Rabbit tiles remain on the grid, whatever
							// their state.
							return puzzle.GridSquares.Count(locationAndTile => locationAndTile.Item2.HasValue && locationAndTile.Item2.Value.Type == PuzzleTileTypes.Rabbit) == 2;
						},
					},
				},

				FactAnimal = PuzzleTileTypes.Fungus,

				OnInitialize = puzzle =>
				{
					// Before any new tiles are spawned, walks every occupied square. Any tile
					// whose type defines a DeathTimer has its own timer set to 0 and is marked
					// dead. Types whose DeathTimer is null are left as they are, and tiles spawned
					// below are not touched.
					puzzle.GridSquares.ForEach(locationAndTile => locationAndTile.Item2.Act(tile =>
					{
						if (tile.Type.DeathTimer.HasValue)
						{
							tile.DeathTimer = 0;
							tile.IsDead = true;
						}
					}));

					// Spawns 4 fungus and 20 grass tiles, then 14 rabbit–fox pairs, all with
					// second argument 0. That places 52 new tiles, so the board needs at least
					// that many empty cells to draw from.
					for (int i = 0; i < 4; ++i) puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.Fungus));
					for (int i = 0; i < 20; ++i) puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.Grass));
					for (int i = 0; i < 14; ++i)
					{
						puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.Rabbit, 0));
						puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.Fox, 0));
					}
				},
			};

			/// <summary>
			/// Open-ended ecosystem round with four chunks spaced 1600 points apart; the first
			/// three show "NEXT BLOOM" and the last completes the round at 6400. It uses grass as
			/// base food with a quantity of 30 and has no tutorials.
			/// </summary>
			public static readonly MissionType Ecosystem = new MissionType
			{
				Name = L._("Ecosystem", string.Empty),
				SaveID = "fc-4",
				Preview = Sprites.Menus.LevelIcons.Forest.Scene.Center().Translate(0,-25),

				TileTypes = new PuzzleTileType[] {
					PuzzleTileTypes.Grass,
					PuzzleTileTypes.Rabbit,
					PuzzleTileTypes.Fox,
					PuzzleTileTypes.Fungus,
				},

				ReturnToEcosystemSelectWhenComplete = true,
				AllowExtinction = true,

				ScoreProgression = new ScoreChunk[] {
					new ScoreChunk(1600, L._("NEXT BLOOM AT {0}", string.Empty), ChunkType.Default),
					new ScoreChunk(3200, L._("NEXT BLOOM AT {0}", string.Empty), ChunkType.Default),
					new ScoreChunk(4800, L._("NEXT BLOOM AT {0}", string.Empty), ChunkType.Default),
					new ScoreChunk(6400, L._("ROUND COMPLETE AT {0}", string.Empty), ChunkType.Default),
				},

				BaseFoodType = PuzzleTileTypes.Grass,
				BaseFoodQuantity = 30,

				OnInitialize = puzzle =>
				{
					// These three fixed fungus cells, (2,1), (1,6) and (6,4), are repeated
					// unchanged in both challenge missions below.
					puzzle.SetTile(new Index2(2, 1), new PuzzleTile(PuzzleTileTypes.Fungus));
					puzzle.SetTile(new Index2(1, 6), new PuzzleTile(PuzzleTileTypes.Fungus));
					puzzle.SetTile(new Index2(6, 4), new PuzzleTile(PuzzleTileTypes.Fungus));

					// Builds the spawn order 3 foxes, then 8 rabbits, then 30 grass, which is 41
					// tiles. The grass count equals BaseFoodQuantity. The array is built with
					// ToArray and walked in this order, so foxes claim their random cells first.
					var spawn = Enumerable.Empty<PuzzleTileType>().Concat(Enumerable.Repeat(PuzzleTileTypes.Fox, 3)).Concat(Enumerable.Repeat(PuzzleTileTypes.Rabbit, 8)).Concat(Enumerable.Repeat(PuzzleTileTypes.Grass, 30)).ToArray();
					foreach (var toSpawn in spawn)
					{
						var location = puzzle.Random.Choice(puzzle.EmptyLocations);
						var newTile = new PuzzleTile(toSpawn);
						puzzle.SetTile(location, newTile);

						// n is drawn once per tile in the for initializer. AdvanceDeathTimer is
						// then called n times on the new tile, so tiles of the same species start
						// at different ages.
						for (int i = 0, n = puzzle.Random.NextInt(0, 3); i < n; ++i)
						{
							newTile.AdvanceDeathTimer();
						}
					}
				},

				BuildFoodweb = (onClick, isPortrait) => Scene.Group(
					isPortrait ? Sprites.UI.FoodWebs.SimpleLinearHorizontal : Sprites.UI.FoodWebs.SimpleLinear,
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Fox,      119, 69,  true, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Rabbit,   122, 194, true, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Grass,    122, 311, true, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Sun,      123, 431, false, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Fungus,   261, 310, false, isPortrait),
					Scene.Text((string)L._("DECOMPOSITION", string.Empty), L.GetFont(FontType.GraphSmall), TextSettings.None, 1024)
						.WithColor(Color4.FromRgbHex(0x670C09))
						.Scale(0.5f)
						.Center()
						.Rotate(isPortrait ? 0 : -90)
						.Translate(isPortrait ? new Vector2(320, 292) : new Vector2(284, 150))
				),

				FactAnimal = PuzzleTileTypes.Grass,
			};

			/// <summary>
			/// Hard challenge that swaps rabbits for squirrels and uses acorns as base food, with
			/// berries set as WinterBaseFoodType and a BaseFoodQuantity of 15.
			/// </summary>
			public static readonly MissionType Challenge1 = new MissionType
			{
				Name = L._("Challenge #1", string.Empty),
				SaveID = "fc-5",
				IsChallenge = ChallengeType.Hard,
				Preview = Helpers.CreateLevelPreview(Sprites.Tiles.Ground.Forest.Ground5, PuzzleTileTypes.Squirrel),

				TileTypes = new PuzzleTileType[] {
					PuzzleTileTypes.Acorn,
					PuzzleTileTypes.Berries,
					PuzzleTileTypes.Squirrel,
					PuzzleTileTypes.Fox,
					PuzzleTileTypes.Fungus,
				},

				ReturnToEcosystemSelectWhenComplete = true,
				AllowExtinction = true,

				ScoreProgression = new ScoreChunk[] {
					new ScoreChunk(1600, L._("NEXT BLOOM AT {0}", string.Empty), ChunkType.Default),
					new ScoreChunk(3200, L._("NEXT BLOOM AT {0}", string.Empty), ChunkType.Default),
					new ScoreChunk(4800, L._("NEXT BLOOM AT {0}", string.Empty), ChunkType.Default),
					new ScoreChunk(6400, L._("ROUND COMPLETE AT {0}", string.Empty), ChunkType.Default),
				},

				BaseFoodType = PuzzleTileTypes.Acorn,
				WinterBaseFoodType = PuzzleTileTypes.Berries,
				BaseFoodQuantity = 15,

				FactAnimal = PuzzleTileTypes.Squirrel,

				OnInitialize = puzzle =>
				{
					puzzle.SetTile(new Index2(2, 1), new PuzzleTile(PuzzleTileTypes.Fungus));
					puzzle.SetTile(new Index2(1, 6), new PuzzleTile(PuzzleTileTypes.Fungus));
					puzzle.SetTile(new Index2(6, 4), new PuzzleTile(PuzzleTileTypes.Fungus));

					// Spawn order is 3 foxes, 8 squirrels, 15 acorns and 15 berries. That is 41
					// tiles, the same total as Ecosystem, with the food count split between the
					// two food types.
					var spawn = Enumerable.Empty<PuzzleTileType>().Concat(Enumerable.Repeat(PuzzleTileTypes.Fox, 3)).Concat(Enumerable.Repeat(PuzzleTileTypes.Squirrel, 8)).Concat(Enumerable.Repeat(PuzzleTileTypes.Acorn, 15)).Concat(Enumerable.Repeat(PuzzleTileTypes.Berries, 15)).ToArray();
					foreach (var toSpawn in spawn)
					{
						var location = puzzle.Random.Choice(puzzle.EmptyLocations);
						var newTile = new PuzzleTile(toSpawn);
						puzzle.SetTile(location, newTile);

						// Applies the same per-tile random ageing as Ecosystem: n is drawn once,
						// then AdvanceDeathTimer is called n times.
						for (int i = 0, n = puzzle.Random.NextInt(0, 3); i < n; ++i)
						{
							newTile.AdvanceDeathTimer();
						}
					}
				},

				BuildFoodweb = (onClick, isPortrait) => Scene.Group(
					isPortrait ? Sprites.UI.FoodWebs.SimpleSplitHorizontal : Sprites.UI.FoodWebs.SimpleSplit,
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Fox,     120,  62,  true, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Squirrel, 118, 185, true, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Acorn,     65, 309, true, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Berries, 172, 309, true, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Sun,      114, 431, false, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Fungus,   267, 309, false, isPortrait),
					Scene.Text((string)L._("DECOMPOSITION", string.Empty), L.GetFont(FontType.GraphSmall), TextSettings.None, 1024)
						.WithColor(Color4.FromRgbHex(0x670C09))
						.Scale(0.5f)
						.Center()
						.Rotate(isPortrait ? 0 : -90)
						.Translate(isPortrait ? new Vector2(320, 292) : new Vector2(284, 150))
				),

				OnAdvanceGameTimer = puzzle =>
				{
					// The Any check means a full board skips the spawn instead of asking
					// Random.Choice to pick from an empty set. Each call adds at most one winter
					// base food tile.
					if (puzzle.EmptyLocations.Any())
					{
						var location = puzzle.Random.Choice(puzzle.EmptyLocations);
						puzzle.SpawnWinterBaseFood(location);
					}
				}
			};

			/// <summary>
			/// Normal challenge laid out like Ecosystem but with hawks instead of foxes. It keeps
			/// the same four 1600-point chunks, grass as base food and a quantity of 30.
			/// </summary>
			public static readonly MissionType Challenge2 = new MissionType
			{
				Name = L._("Challenge #2", string.Empty),
				SaveID = "fc-6",
				IsChallenge = ChallengeType.Normal,
				Preview = Helpers.CreateLevelPreview(Sprites.Tiles.Ground.Forest.Ground5, PuzzleTileTypes.Hawk),

				TileTypes = new PuzzleTileType[] {
					PuzzleTileTypes.Grass,
					PuzzleTileTypes.Rabbit,
					PuzzleTileTypes.Hawk,
					PuzzleTileTypes.Fungus,
				},

				ReturnToEcosystemSelectWhenComplete = true,
				AllowExtinction = true,

				ScoreProgression = new ScoreChunk[] {
					new ScoreChunk(1600, L._("NEXT BLOOM AT {0}", string.Empty), ChunkType.Default),
					new ScoreChunk(3200, L._("NEXT BLOOM AT {0}", string.Empty), ChunkType.Default),
					new ScoreChunk(4800, L._("NEXT BLOOM AT {0}", string.Empty), ChunkType.Default),
					new ScoreChunk(6400, L._("ROUND COMPLETE AT {0}", string.Empty), ChunkType.Default),
				},

				BaseFoodType = PuzzleTileTypes.Grass,
				BaseFoodQuantity = 30,

				FactAnimal = PuzzleTileTypes.Hawk,

				OnInitialize = puzzle =>
				{
					puzzle.SetTile(new Index2(2, 1), new PuzzleTile(PuzzleTileTypes.Fungus));
					puzzle.SetTile(new Index2(1, 6), new PuzzleTile(PuzzleTileTypes.Fungus));
					puzzle.SetTile(new Index2(6, 4), new PuzzleTile(PuzzleTileTypes.Fungus));

					// Spawn order is 3 hawks, 8 rabbits and 30 grass, which is 41 tiles, mirroring
					// Ecosystem with the top species swapped.
					var spawn = Enumerable.Empty<PuzzleTileType>().Concat(Enumerable.Repeat(PuzzleTileTypes.Hawk, 3)).Concat(Enumerable.Repeat(PuzzleTileTypes.Rabbit, 8)).Concat(Enumerable.Repeat(PuzzleTileTypes.Grass, 30)).ToArray();
					foreach (var toSpawn in spawn)
					{
						var location = puzzle.Random.Choice(puzzle.EmptyLocations);
						var newTile = new PuzzleTile(toSpawn);
						puzzle.SetTile(location, newTile);

						// Gives each spawned tile the same random head start on its death timer as
						// the other ecosystem missions.
						for (int i = 0, n = puzzle.Random.NextInt(0, 3); i < n; ++i)
						{
							newTile.AdvanceDeathTimer();
						}
					}
				},

				BuildFoodweb = (onClick, isPortrait) => Scene.Group(
					isPortrait ? Sprites.UI.FoodWebs.SimpleLinearHorizontal : Sprites.UI.FoodWebs.SimpleLinear,
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Hawk,     119, 69,  true, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Rabbit,   122, 194, true, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Grass,    122, 311, true, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Sun,      123, 431, false, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Fungus,   261, 310, false, isPortrait),
					Scene.Text((string)L._("DECOMPOSITION", string.Empty), L.GetFont(FontType.GraphSmall), TextSettings.None, 1024)
						.WithColor(Color4.FromRgbHex(0x670C09))
						.Scale(0.5f)
						.Center()
						.Rotate(isPortrait ? 0 : -90)
						.Translate(isPortrait ? new Vector2(320, 292) : new Vector2(284, 150))
				),
			};
		}
	}
}
