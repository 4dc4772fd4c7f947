/*
 * Defines six ecosystems as static EcosystemType objects, each bundling artwork, tracked species,
 * missions, trophies, an unlock threshold and two callbacks. OnPointsGained receives the puzzle,
 * the scored tile type and the points gained; when the score tracker reports a passed milestone it
 * reshapes the board with blooms, oil spread or a season swap, and some ecosystems also react to
 * particular scored species. OnAdvanceGameTimer receives only the puzzle and spawns food into
 * random empty squares. Both callbacks share Helpers.SpawnLotsOf to scatter tiles, and All lists
 * the ecosystems in ascending order of TrophiesNeeded.
 */
using System;
using System.Linq;
using Impeller;
using Impeller.Math3D;
using static Impeller.Extensions;

namespace Game
{
	/// <summary>
	/// Holds only static data; every ecosystem is built once in a static initializer, and All is
	/// declared last so that each field it reads is already assigned.
	/// </summary>
	public class EcosystemTypes
	{
	    #region Helpers
        /// <summary>
        /// Shared by the callbacks below to scatter several tiles of one type over the board in one
        /// call.
        /// </summary>
        static class Helpers
        {
            /// <summary>
            /// Places up to maxSpawnCount new tiles of tileType, each on a randomly chosen empty
            /// square. It stops early once the board has no empty squares. A count of zero or less
            /// places nothing. Only Fruit is animated, with a staggered fall and a delayed sound.
            /// </summary>
            public static void SpawnLotsOf(IPuzzle puzzle, PuzzleTileType tileType, int maxSpawnCount)
            {
                // Start offset for the next scheduled animation; it grows by 0.11 per tile, so
                // successive fruit fall one after another rather than all at once.
                float animationDelta = 0;
                // The pre-decrement gives exactly maxSpawnCount passes (for example 3 gives passes
                // at 2, 1 and 0). EmptyLocations is re-queried on each pass, because every SetTile
                // fills one square.
                while (--maxSpawnCount >= 0 && puzzle.EmptyLocations.Any())
                {
                    var currTile = new PuzzleTile(tileType);
                    var loc = puzzle.Random.Choice(puzzle.EmptyLocations);
                    puzzle.SetTile(loc, currTile);

                    // Only fruit gets a fall animation and sound; other tile types appear with no
                    // scheduled effect.
                    if(tileType == PuzzleTileTypes.Fruit)
                    {
                        puzzle.ScheduleAnimation(animationDelta, currTile.BuildFallAnimation(loc));
                        // The sound is scheduled 0.49 after the fall starts, so the third fruit
                        // falls at 0.22 and is heard at 0.71.
                        puzzle.ScheduleAnimation(animationDelta + 0.49f, () => Sounds.FruitFall.All.PlayRandom());
                    }

                    // The offset advances for every tile type, not just fruit.
                    animationDelta += 0.11f;
                }
            }
        }
        #endregion

        /// <summary>
        /// The entry ecosystem; TrophiesNeeded is 0, so it needs no trophies.
        /// </summary>
        public static readonly EcosystemType ForestClearing = new EcosystemType
		{
			Name = L._("Appalachian Forest", ""),

			GroundSprites = Sprites.Tiles.Ground.Forest.Frames,
			Background = Sprites.Backgrounds.Forest.Background,
			BackgroundHalf = Sprites.Backgrounds.Forest.BackgroundHalf,
			PortraitBackground = Sprites.Backgrounds.Forest.BackgroundPortrait,
			PortraitBackgroundHalf = Sprites.Backgrounds.Forest.BackgroundPortraitHalf,
			Foreground = Scene.FromTexture(Sprites.Backgrounds.Forest.Background.Textures[0].CreateSubtexture(
                new Rectangle(1315, 767, 677, 193))),
            PortraitForeground = Scene.FromTexture(Sprites.Backgrounds.Forest.BackgroundPortrait.Textures[0].CreateSubtexture(
                new Rectangle(604, 651, 546, 309))),

            GraphSpecies = new[]
			{
				PuzzleTileTypes.Rabbit,
				PuzzleTileTypes.Fox,
				PuzzleTileTypes.Squirrel,
				PuzzleTileTypes.Hawk,
			},

            Missions = new[]
			{
				MissionTypes.ForestClearing.TheRabbit,
				MissionTypes.ForestClearing.TheFox,
				MissionTypes.ForestClearing.TheFungus,
				MissionTypes.ForestClearing.Ecosystem,
				MissionTypes.ForestClearing.Challenge1,
				MissionTypes.ForestClearing.Challenge2,
			},

            Trophies = new[]
			{
				Tuple.Create(Sprites.Menus.Trophies.Rabbit, L._("RABBIT", "trophy label")),
				Tuple.Create(Sprites.Menus.Trophies.Fox, L._("RED FOX", "trophy label")),
				Tuple.Create(Sprites.Menus.Trophies.Squirrel, L._("SQUIRREL", "trophy label")),
				Tuple.Create(Sprites.Menus.Trophies.Hawk, L._("HAWK", "trophy label")),
			},

			OnPointsGained = (puzzle, tileType, pointsGained) =>
			{
				// A non-null chunk means this gain crossed a score milestone. Only then do both
				// bloom passes run, with WinterBloom first and its result ignored.
				if (puzzle.ScoreTracker.GetChunkIfPassedMilestone(pointsGained).HasValue)
				{
					puzzle.WinterBloom();
					puzzle.Bloom();
				}
			},
			OnAdvanceGameTimer = (puzzle) =>
			{
				// Chosen only after the emptiness check, so a full board never reaches Choice.
				if (puzzle.EmptyLocations.Any())
				{
					var spawnLocation = puzzle.Random.Choice(puzzle.EmptyLocations);
					puzzle.SpawnBaseFood(spawnLocation);
				}
			},

			PolaroidScene = Sprites.Menus.EcosystemIcons.Forest,
			PolaroidOffset = new Vector2(347, 415),

			TrophiesNeeded = 0,
		};

		/// <summary>
		/// Ocean ecosystem. Milestones spread oil, scoring a Whale scatters krill, and each timer
		/// tick first clears dead tiles and then spawns one or two foods.
		/// </summary>
		public static readonly EcosystemType PelagicZone = new EcosystemType
		{
			Name = L._("Atlantic Ocean", ""),

			GroundSprites = Sprites.Tiles.Ground.Water.Frames,
			Background = Sprites.Backgrounds.Ocean.Background,
			BackgroundHalf = Sprites.Backgrounds.Ocean.BackgroundHalf,
			PortraitBackground = Sprites.Backgrounds.Ocean.BackgroundPortrait,
			PortraitBackgroundHalf = Sprites.Backgrounds.Ocean.BackgroundPortraitHalf,
			Foreground = Scene.FromTexture(Sprites.Backgrounds.Ocean.Background.Textures[0].CreateSubtexture(
				new Rectangle(1319, 768, 673, 192))),
			PortraitForeground = Scene.FromTexture(Sprites.Backgrounds.Ocean.BackgroundPortrait.Textures[0].CreateSubtexture(
				new Rectangle(604, 651, 546, 309))),

			GraphSpecies = new[]
			{
				PuzzleTileTypes.Squid,
				PuzzleTileTypes.HardySquid,
				PuzzleTileTypes.Tuna,
				PuzzleTileTypes.Shark,
				PuzzleTileTypes.SpermWhale,
				PuzzleTileTypes.Orca,
			},

			Missions = new[]
			{
				MissionTypes.PelagicZone.TheFish,
				MissionTypes.PelagicZone.TheShark,
				MissionTypes.PelagicZone.TheWhale,
				MissionTypes.PelagicZone.Ecosystem,
				MissionTypes.PelagicZone.Challenge1,
				MissionTypes.PelagicZone.Challenge2,
			},

			Trophies = new[]
			{
				Tuple.Create(Sprites.Menus.Trophies.Squid, L._("SQUID", "trophy label")),
				Tuple.Create(Sprites.Menus.Trophies.Shark, L._("SHARK", "trophy label")),
				Tuple.Create(Sprites.Menus.Trophies.SpermWhale, L._("WHALE", "trophy label")),
				Tuple.Create(Sprites.Menus.Trophies.Orca, L._("ORCA", "trophy label")),
			},

			OnPointsGained = (puzzle, tileType, pointsGained) =>
			{
				// Oil spreads only on milestone gains, not on every point gain.
				if (puzzle.ScoreTracker.GetChunkIfPassedMilestone(pointsGained).HasValue)
				{
					// ToArray snapshots the oil tiles before the loop. Oil placed during this pass
					// therefore does not spread again in the same milestone, and SetTile does not
					// alter the sequence being enumerated.
					foreach (var puzzletile in puzzle.Tiles.Where(puzzletile => puzzletile.Value.Type == PuzzleTileTypes.Oil).ToArray())
					{
						// Each adjacent entry pairs a location with an optional tile. Entries with
						// no tile are empty neighbours, which are the first choice for new oil.
						var adjacenttiles = puzzle.GetAdjacentTiles(puzzletile.Key).Where(adjacenttile => !adjacenttile.Item2.HasValue).Select(adjacenttile => adjacenttile.Item1);
						if (adjacenttiles.Count() > 0)
						{
							puzzle.SetTile(puzzle.Random.Choice(adjacenttiles), new PuzzleTile(PuzzleTileTypes.Oil));
						}
						else
						{
							// The second choice is a neighbour holding Krill, which the new oil
							// tile overwrites.
							adjacenttiles = puzzle.GetAdjacentTiles(puzzletile.Key)
								.Where(adjacenttile => adjacenttile.Item2.HasValue)
								.Where(adjacenttile => adjacenttile.Item2.Value.Type == PuzzleTileTypes.Krill)
								.Select(adjacenttile => adjacenttile.Item1);
							if (adjacenttiles.Count() > 0)
							{
								puzzle.SetTile(puzzle.Random.Choice(adjacenttiles), new PuzzleTile(PuzzleTileTypes.Oil));
							}
							else
							{
                                // If no neighbour is empty or Krill, any occupied square on the
                                // board can be overwritten with oil.
                                adjacenttiles = puzzle.Tiles.Select(adjacenttile => adjacenttile.Key);
                                puzzle.SetTile(puzzle.Random.Choice(adjacenttiles), new PuzzleTile(PuzzleTileTypes.Oil));
							}
						}
					}
					// Bloom runs after all oil has spread, so it sees the board that already
					// includes the new oil.
					puzzle.Bloom();
				}

				if(tileType == PuzzleTileTypes.Whale)
				{
					// The number of krill matches the Whale's ChainLength, and it is still cut
					// short when empty squares run out.
					Helpers.SpawnLotsOf(puzzle, PuzzleTileTypes.Krill, PuzzleTileTypes.Whale.ChainLength);
				}
			},

			OnAdvanceGameTimer = (puzzle) =>
			{
				// Dead tiles are removed before spawning. The squares they free then count as
				// empty for the food spawns that follow in the same tick.
				foreach(var tup in puzzle.GridSquares.Where(tup => tup.Item2.HasValue && tup.Item2.Value.IsDead))
				{
					puzzle.SetTile(tup.Item1, Maybe.Nothing);
				}

				// There is a 50% chance of two spawn attempts instead of one.
				int numToSpawn = 1;
				if(puzzle.Random.Chance(0.5))
				{
					numToSpawn = 2;
				}

                for (int i = 0; i < numToSpawn; i++)
                {
                    if (puzzle.EmptyLocations.Any())
                    {
                        var loc = puzzle.Random.Choice(puzzle.EmptyLocations);
						// On roughly half the attempts it first tries winter food. If
						// SpawnWinterBaseFood returns false, the same square gets ordinary base
						// food instead, so every attempt that finds an empty square still spawns
						// something.
						if(puzzle.Random.NextFloat() >= 0.5)
						{
                            if (!puzzle.SpawnWinterBaseFood(loc))
                            {
                                puzzle.SpawnBaseFood(loc);
                            }
                        }
                        else
                        {
                            puzzle.SpawnBaseFood(loc);
                        }
                    }
                }
			},

			PolaroidScene = Sprites.Menus.EcosystemIcons.Ocean,
			PolaroidOffset = new Vector2(663, 16),

			TrophiesNeeded = 11,
		};

		/// <summary>
		/// Seasonal ecosystem. Each milestone switches between a Summer chunk and a non-Summer
		/// chunk, swapping lemmings between burrowed and active forms and adding or removing
		/// fungus. It also has secondary ground sprites and a secondary background for the other
		/// season.
		/// </summary>
		public static readonly EcosystemType ArcticTundra = new EcosystemType
		{
			Name = L._("Canadian Tundra", ""),

			GroundSprites = Sprites.Tiles.Ground.Arctic.Frames,
			SecondaryGroundSprites = Sprites.Tiles.Ground.Snow.Frames,
            PortraitBackground = Sprites.Backgrounds.Arctic.BackgroundPortrait,
			PortraitBackgroundHalf = Sprites.Backgrounds.Arctic.BackgroundPortraitHalf,
            Background = Sprites.Backgrounds.Arctic.Summer,
			BackgroundHalf = Sprites.Backgrounds.Arctic.SummerdHalf,
			SecondaryBackground = Sprites.Backgrounds.Arctic.Winter,
			Foreground = Scene.FromTexture(Sprites.Backgrounds.Arctic.Summer.Textures[0].CreateSubtexture(
                new Rectangle(1314, 769, 678, 191))),
            PortraitForeground = Scene.FromTexture(Sprites.Backgrounds.Arctic.BackgroundPortrait.Textures[0].CreateSubtexture(
				new Rectangle(606, 653, 544, 307))),

			GraphSpecies = new[]
			{
				PuzzleTileTypes.Lemming,
				PuzzleTileTypes.HardyLemming,
				PuzzleTileTypes.Muskox,
				PuzzleTileTypes.ArcticWolf,
				PuzzleTileTypes.ArcticWolf2,
				PuzzleTileTypes.Caribou,
				PuzzleTileTypes.ArcticFox,
			},

			Missions = new[]
			{
				MissionTypes.ArcticTundra.TheSummer,
				MissionTypes.ArcticTundra.TheWinter,
				MissionTypes.ArcticTundra.TheMuskox,
				MissionTypes.ArcticTundra.Ecosystem,
				MissionTypes.ArcticTundra.Challenge1,
				MissionTypes.ArcticTundra.Challenge2,
			},

			Trophies = new[]
			{
				Tuple.Create(Sprites.Menus.Trophies.Lemming, L._("LEMMING", "trophy label")),
				Tuple.Create(Sprites.Menus.Trophies.Wolf, L._("WOLF", "trophy label")),
				Tuple.Create(Sprites.Menus.Trophies.ArcticFox, L._("ARCTIC FOX", "trophy label")),
				Tuple.Create(Sprites.Menus.Trophies.Caribou, L._("CARIBOU", "trophy label")),
			},

			OnPointsGained = (puzzle, tileType, pointsGained) =>
			{
				// Read once and reused, because its type decides both the branch and the
				// StartTransition argument below.
				var chunk = (puzzle.ScoreTracker.GetChunkIfPassedMilestone(pointsGained));
				if(chunk.HasValue)
				{
					// Summer: burrowed lemmings come back up, three fungi are planted, and the
					// board blooms.
					if(chunk.Value.Type == ChunkType.Summer)
					{
						foreach(var puzzletile in puzzle.Tiles)
						{
							// The type is changed in place on the existing tile, so no SetTile
							// call is made and the tile keeps its other state.
							if(puzzletile.Value.Type == PuzzleTileTypes.LemmingBurrowed)
							{
								puzzletile.Value.Type = PuzzleTileTypes.Lemming;
							}
                            if (puzzletile.Value.Type == PuzzleTileTypes.HardyLemmingBurrowed)
                            {
                                puzzletile.Value.Type = PuzzleTileTypes.HardyLemming;
                            }
                        }
						for(int i = 0; i < 3; i++) // Spawn three fungi - A bloom would be nice but in this case it only replaces dead organisms which is not what we want here, we want to spawn fungi out of dead squares and void
						{
							var spawnLocation = Index2.Zero; // Default, gets overwritten below. Never actually gets used unless something's gone wrong
							if (puzzle.EmptyLocations.Any())
							{
								spawnLocation = puzzle.Random.Choice(puzzle.EmptyLocations);
							}
							else if (puzzle.Tiles.Any(kvp => kvp.Value.IsDead))
							{
								// With no empty square, the first dead tile is overwritten
								// instead. If neither exists, the default Index2.Zero is used.
								spawnLocation = puzzle.Tiles.First(kvp => kvp.Value.IsDead).Key;
							}
							
							puzzle.SetTile(spawnLocation, new PuzzleTile(PuzzleTileTypes.ArcticFungus));
						}
						puzzle.Bloom();
					}
					else
					{
						// Any other chunk type takes this branch. ToArray lets fungus be removed
						// with SetTile while iterating.
						foreach (var puzzletile in puzzle.Tiles.ToArray())
						{
							if (puzzletile.Value.Type == PuzzleTileTypes.ArcticFungus)
							{
                                puzzle.SetTile(puzzletile.Key, Maybe.Nothing);
							}
							else if (puzzletile.Value.Type == PuzzleTileTypes.Lemming && !puzzletile.Value.IsDead)
                            {
                                puzzletile.Value.Type = PuzzleTileTypes.LemmingBurrowed;
                                // The effect is placed at the square's centre. For example, key
                                // (2, 3) gives (2.5, 3.5) times SquareSize.
                                puzzle.SpawnParticles(new ParticleEmitter(ParticleEffects.LemmingBurrow, 100, puzzletile.Key * GameGlobal.SquareSize + GameGlobal.SquareSize * 0.5f, new Layer(PuzzleLayer.TileOverlay, puzzletile.Key).SortOrder, 30));
                            }
                            else if (puzzletile.Value.Type == PuzzleTileTypes.HardyLemming && !puzzletile.Value.IsDead)
							{
								puzzletile.Value.Type = PuzzleTileTypes.HardyLemmingBurrowed;
                                puzzle.SpawnParticles(new ParticleEmitter(ParticleEffects.LemmingBurrow, 100, puzzletile.Key * GameGlobal.SquareSize + GameGlobal.SquareSize * 0.5f, new Layer(PuzzleLayer.TileOverlay, puzzletile.Key).SortOrder, 30));
							}
						}
						if(!puzzle.WinterBloom()) // Just bloom all dead squares normally if the winter bloom fails
						{
							puzzle.Bloom();
						}
					}

					// Passes true only for a Winter chunk, so any other non-Summer chunk type
					// starts a transition with false.
					puzzle.StartTransition(chunk.Value.Type == ChunkType.Winter);
				}
				// Grazer regrowth is skipped during the tutorial.
				if(!puzzle.IsInTutorial())
				{
					if(tileType == PuzzleTileTypes.Muskox)
					{
						Helpers.SpawnLotsOf(puzzle, PuzzleTileTypes.ArcticGrass, 4);
					}
					if(tileType == PuzzleTileTypes.Caribou)
					{
						// With no current chunk, this falls through to Moss.
						if (puzzle.ScoreTracker.Chunk.HasValue && puzzle.ScoreTracker.Chunk.Value.Type == ChunkType.Summer)
						{
							Helpers.SpawnLotsOf(puzzle, PuzzleTileTypes.ArcticGrass, 3);
						}
						else
						{
							Helpers.SpawnLotsOf(puzzle, PuzzleTileTypes.Moss, 3);
						}
						// A Caribou always adds up to one extra grass, for up to four new tiles in
						// total.
						Helpers.SpawnLotsOf(puzzle, PuzzleTileTypes.ArcticGrass, 1);
					}
				}
			},

			OnAdvanceGameTimer = (puzzle) =>
			{
                // As in the ocean, there is a 50% chance of two spawn attempts.
                int numToSpawn = 1;
				if(puzzle.Random.Chance(0.5))
				{
					numToSpawn = 2;
				}

				for (int i = 0; i < numToSpawn; i++)
                {
                    // Nothing spawns until the score tracker has a current chunk, because the
                    // season decides the food.
                    if (puzzle.ScoreTracker.Chunk.HasValue && puzzle.EmptyLocations.Any())
                    {
                        var loc = puzzle.Random.Choice(puzzle.EmptyLocations);
                        if (puzzle.ScoreTracker.Chunk.Value.Type == ChunkType.Summer)
                        {
                            puzzle.SpawnBaseFood(loc);
                        }
                        else
                        {
							// Outside Summer it tries winter food first and falls back to base
							// food on the same square.
							if (!puzzle.SpawnWinterBaseFood(loc))
							{
								puzzle.SpawnBaseFood(loc);
							}
                        }
                    }
                }
            },

			PolaroidScene = Sprites.Menus.EcosystemIcons.Arctic,
			PolaroidOffset = new Vector2(154, 69),

			TrophiesNeeded = 8,
		}; 

		/// <summary>
		/// Rainforest ecosystem. Milestones rain fruit over half the free squares, and timer ticks
		/// occasionally drop fruit instead of base food.
		/// </summary>
		public static readonly EcosystemType TropicalRainforest = new EcosystemType
		{
			Name = L._("Amazon Rainforest", ""),

			GroundSprites = Sprites.Tiles.Ground.Forest.Frames,
			Background = Sprites.Backgrounds.Rainforest.Background,
			BackgroundHalf = Sprites.Backgrounds.Rainforest.BackgroundHalf,
			PortraitBackground = Sprites.Backgrounds.Rainforest.BackgroundPortrait,
			PortraitBackgroundHalf = Sprites.Backgrounds.Rainforest.BackgroundPortraitHalf,
			Foreground = Scene.FromTexture(Sprites.Backgrounds.Rainforest.Background.Textures[0].CreateSubtexture(
				new Rectangle(1319, 769, 674, 192))),
			PortraitForeground = Scene.FromTexture(Sprites.Backgrounds.Rainforest.BackgroundPortrait.Textures[0].CreateSubtexture(
				new Rectangle(610, 652, 540, 308))),

			GraphSpecies = new[]
			{
				PuzzleTileTypes.Capybara,
				PuzzleTileTypes.Monkey,
				PuzzleTileTypes.Tapir,
				PuzzleTileTypes.Jaguar,
				PuzzleTileTypes.Jaguar2,
				PuzzleTileTypes.Anaconda,
			},

			Missions = new[]
			{
				MissionTypes.Rainforest.TheHerbivores,
				MissionTypes.Rainforest.TheJaguar,
				MissionTypes.Rainforest.TheVulture,
				MissionTypes.Rainforest.Ecosystem,
				MissionTypes.Rainforest.Challenge1,
				MissionTypes.Rainforest.Challenge2,
			},

			Trophies = new[]
			{
				Tuple.Create(Sprites.Menus.Trophies.Monkey, L._("MONKEY", "trophy label")),
				Tuple.Create(Sprites.Menus.Trophies.Jaguar, L._("JAGUAR", "trophy label")),
				Tuple.Create(Sprites.Menus.Trophies.Tapir, L._("TAPIR", "trophy label")),
				Tuple.Create(Sprites.Menus.Trophies.Anaconda, L._("ANACONDA", "trophy label")),
			},

            OnPointsGained = (puzzle, tileType, pointsGained) =>
			{
				if (puzzle.ScoreTracker.GetChunkIfPassedMilestone(pointsGained).HasValue)
				{
					// Called only when an empty square exists; the bonus fruit count that
					// follows is half of what is left after this spawn, e.g. 10 empty squares give
					// 4 fruit after one is used here.
					if (puzzle.EmptyLocations.Any())
						puzzle.SpawnWinterBaseFood(puzzle.Random.Choice(puzzle.EmptyLocations));
					// Integer division rounds down, so a single empty square yields no fruit.
					Helpers.SpawnLotsOf(puzzle, PuzzleTileTypes.Fruit, puzzle.EmptyLocations.Count() / 2);
					puzzle.Bloom();
				}
			},

			OnAdvanceGameTimer = (puzzle) =>
			{
				int numToSpawn = 1;
				// Two spawns happen less often here, at 20% against 50% elsewhere.
				if(puzzle.Random.Chance(0.2))
				{
					numToSpawn = 2;
				}

				for(int i = 0; i < numToSpawn; i++)
				{
					if(puzzle.EmptyLocations.Any())
					{
						var loc = puzzle.Random.Choice(puzzle.EmptyLocations);

						// In this case SpawnLotsOf chooses its own random empty square for the
						// single fruit, so the fruit may land somewhere other than loc.
						if(puzzle.Random.Chance(0.2))
						{
							Helpers.SpawnLotsOf(puzzle, PuzzleTileTypes.Fruit, 1);
						}
						else
						{
							puzzle.SpawnBaseFood(loc);
						}
					}
				}
			},

			PolaroidScene = Sprites.Menus.EcosystemIcons.Rainforest,
			PolaroidOffset = new Vector2(831, 393),

			TrophiesNeeded = 5,
		};

		/// <summary>
		/// Savannah ecosystem. Grazers regrow grass when scored, and elephants leave the board on
		/// the tick their death timer reads 1.
		/// </summary>
		public static readonly EcosystemType Savannah = new EcosystemType
		{
			Name = L._("African Savannah", ""),

			GroundSprites = Sprites.Tiles.Ground.Savannah.Frames,
			Background = Sprites.Backgrounds.Savannah.Background,
			BackgroundHalf = Sprites.Backgrounds.Savannah.BackgroundHalf,
            PortraitBackground = Sprites.Backgrounds.Savannah.BackgroundPortrait,
			PortraitBackgroundHalf = Sprites.Backgrounds.Savannah.BackgroundPortraitHalf,
			Foreground = Scene.FromTexture(Sprites.Backgrounds.Savannah.Background.Textures[0].CreateSubtexture(
                new Rectangle(1316, 765, 676, 195))),
            PortraitForeground = Scene.FromTexture(Sprites.Backgrounds.Savannah.BackgroundPortrait.Textures[0].CreateSubtexture(
				new Rectangle(605, 649, 545, 311))),

			GraphSpecies = new[]
			{
				PuzzleTileTypes.Springbok,
				PuzzleTileTypes.Zebra,
				PuzzleTileTypes.Wildebeest,
				PuzzleTileTypes.Lion,
				PuzzleTileTypes.Hyena,
				PuzzleTileTypes.HuntlessHyena,
				PuzzleTileTypes.Cheetah,
			},

			Missions = new[]
			{
				MissionTypes.Savannah.TheZebra,
				MissionTypes.Savannah.TheLion,
				MissionTypes.Savannah.TheElephant,
				MissionTypes.Savannah.Ecosystem,
				MissionTypes.Savannah.Challenge1,
				MissionTypes.Savannah.Challenge2,
			},

			Trophies = new[]
			{
				Tuple.Create(Sprites.Menus.Trophies.Springbok, L._("SPRINGBOK", "trophy label")),
				Tuple.Create(Sprites.Menus.Trophies.Zebra, L._("ZEBRA", "trophy label")),
				Tuple.Create(Sprites.Menus.Trophies.Cheetah, L._("CHEETAH", "trophy label")),
				Tuple.Create(Sprites.Menus.Trophies.Wildebeest, L._("WILDEBEEST", "trophy label")),
			},

			OnPointsGained = (puzzle, tileType, pointsGained) => {
				if (puzzle.ScoreTracker.GetChunkIfPassedMilestone(pointsGained).HasValue)
				{
					puzzle.WinterBloom();
					puzzle.Bloom();
				}
				// The Zebra and Wildebeest grass regrowth is skipped in the tutorial. The Elephant
				// grass below is not.
				if(!puzzle.IsInTutorial())
				{
					if(tileType == PuzzleTileTypes.Zebra)
					{
						Helpers.SpawnLotsOf(puzzle, PuzzleTileTypes.SavannahGrass, 4);
					}
					if(tileType == PuzzleTileTypes.Wildebeest)
					{
						Helpers.SpawnLotsOf(puzzle, PuzzleTileTypes.SavannahGrass, 2);
					}
				}
				// The grass count matches the Elephant's ChainLength.
				if(tileType == PuzzleTileTypes.Elephant)
				{
					Helpers.SpawnLotsOf(puzzle, PuzzleTileTypes.SavannahGrass, PuzzleTileTypes.Elephant.ChainLength);
				}
			},

			OnAdvanceGameTimer = (puzzle) =>
			{
				// Only elephants whose DeathTimer is exactly 1 are selected; other elephants and
				// tiles without a timer are left alone.
				foreach (var tup in puzzle.GridSquares.Where(tup => tup.Item2.HasValue && tup.Item2.Value.Type == PuzzleTileTypes.Elephant && tup.Item2.Value.DeathTimer.HasValue && tup.Item2.Value.DeathTimer.Value == 1))
				{
					float duration;
					// The migration path runs from the tile's square to 10 columns to its right,
					// and the animation's length comes back in duration.
					var animation = tup.Item2.Value.BuildMigrationAnimation(tup.Item1, tup.Item1 + new Index2(10, 0), out duration);
					// The animation is scheduled before the tile is cleared, so it is built from
					// the tile while the tile is still on the board.
					puzzle.ScheduleAnimation(animation, duration);
					puzzle.SetTile(tup.Item1, Maybe.Nothing);
				}

				int numToSpawn = 1;
				if (puzzle.Random.Chance(0.5))
				{
					numToSpawn = 2;
				}

				for (int i = 0; i < numToSpawn; i++)
				{
					if (puzzle.EmptyLocations.Any())
					{
						var loc = puzzle.Random.Choice(puzzle.EmptyLocations);
						puzzle.SpawnBaseFood(loc);
					}
				}
			},

			PolaroidScene = Sprites.Menus.EcosystemIcons.Savannah,
			PolaroidOffset = new Vector2(831, 393),

			TrophiesNeeded = 2,
		};

		/// <summary>
		/// Desert ecosystem; it has the sparsest food supply and the highest unlock threshold, 15
		/// trophies.
		/// </summary>
		public static readonly EcosystemType Desert = new EcosystemType
		{
			Name = L._("Sahara Desert", ""),

			GroundSprites = Sprites.Tiles.Ground.Desert.Frames,
			Background = Sprites.Backgrounds.Desert.Background,
			BackgroundHalf = Sprites.Backgrounds.Desert.BackgroundHalf,
			PortraitBackground = Sprites.Backgrounds.Desert.BackgroundPortrait,
			PortraitBackgroundHalf = Sprites.Backgrounds.Desert.BackgroundPortraitHalf,
			Foreground = Scene.FromTexture(Sprites.Backgrounds.Desert.Background.Textures[0].CreateSubtexture(
				new Rectangle(1311, 766, 681, 194))),
			PortraitForeground = Scene.FromTexture(Sprites.Backgrounds.Desert.BackgroundPortrait.Textures[0].CreateSubtexture(
				new Rectangle(605, 650, 545, 310))),

			GraphSpecies = new[]
			{
				PuzzleTileTypes.Insect,
				PuzzleTileTypes.Jerboa,
				PuzzleTileTypes.FennecFox,
				PuzzleTileTypes.MonitorLizard,
				PuzzleTileTypes.HoopoeLark,
				PuzzleTileTypes.SandCat,
			},

			Missions = new[]
			{
				MissionTypes.Desert.Insects,
				MissionTypes.Desert.TheJerboa,
				MissionTypes.Desert.TheFennecFox,
				MissionTypes.Desert.Ecosystem,
				MissionTypes.Desert.Challenge1,
				MissionTypes.Desert.Challenge2,
			},

			Trophies = new[]
			{
				Tuple.Create(Sprites.Menus.Trophies.Jerboa, L._("JERBOA", "trophy label")),
				Tuple.Create(Sprites.Menus.Trophies.FennecFox, L._("FOX", "trophy label")),
				Tuple.Create(Sprites.Menus.Trophies.MonitorLizard, L._("LIZARD", "trophy label")),
				Tuple.Create(Sprites.Menus.Trophies.SandCat, L._("SAND CAT", "trophy label")),
			},

			OnPointsGained = (puzzle, tileType, pointsGained) => {
				if (puzzle.ScoreTracker.GetChunkIfPassedMilestone(pointsGained).HasValue)
				{
					puzzle.WinterBloom();
					puzzle.Bloom();
				}
			},

			OnAdvanceGameTimer = (puzzle) =>
			{
				// Half of all ticks spawn nothing, and a spawning tick places at most one base
				// food.
				if (puzzle.Random.Chance(0.5))
				{
					if (puzzle.EmptyLocations.Any())
					{
						var loc = puzzle.Random.Choice(puzzle.EmptyLocations);
						puzzle.SpawnBaseFood(loc);
					}
				}
			},

			PolaroidScene = Sprites.Menus.EcosystemIcons.Desert,
			PolaroidOffset = new Vector2(663, 16),

			TrophiesNeeded = 15,
		};

		/// <summary>
		/// The order matches ascending TrophiesNeeded: 0, 2, 5, 8, 11, 15.
		/// </summary>
		public static readonly EcosystemType[] All = new[] { ForestClearing, Savannah, TropicalRainforest, ArcticTundra, PelagicZone, Desert };
	}
}
