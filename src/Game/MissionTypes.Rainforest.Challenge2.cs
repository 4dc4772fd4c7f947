/*
 * Defines a normal-difficulty rainforest challenge mission as one static MissionType value. Its
 * OnInitialize seeds the board with 54 tiles of fixed types at random empty squares, gives each a
 * random head start on its death timer, and adds one vulture ability use. BuildFoodweb draws the
 * food web with the Anaconda button passed true as its flag and a DECOMPOSITION label placed
 * according to isPortrait.
 */
using System.Linq;
using Impeller;

namespace Game {
	
	public static partial class MissionTypes {
		
		public static partial class Rainforest {
			
			/// <summary>
			/// The score thresholds step by 1600 up to 6400, where the round completes. Unlike
			/// Challenge1, no WinterBaseFoodType is set.
			/// </summary>
			public static readonly MissionType Challenge2 = new MissionType() {
				Name = L._("Challenge #2"),
				SaveID = "tr-6",
				IsChallenge = ChallengeType.Normal,
				
				Preview = Helpers.CreateLevelPreview(Sprites.Tiles.Ground.Forest.Ground6, PuzzleTileTypes.Anaconda),
				ReturnToEcosystemSelectWhenComplete = true,
				AllowExtinction = true,
				TileTypes = new[] {
					PuzzleTileTypes.Fruit,
					PuzzleTileTypes.Monkey,
					PuzzleTileTypes.Capybara,
					PuzzleTileTypes.Anaconda,
					PuzzleTileTypes.Vulture,
				},
				ScoreProgression = new[] {
					new ScoreChunk(1600, L._("NEXT BLOOM AT {0}"), ChunkType.Default),
					new ScoreChunk(3200, L._("NEXT BLOOM AT {0}"), ChunkType.Default),
					new ScoreChunk(4800, L._("NEXT BLOOM AT {0}"), ChunkType.Default),
					new ScoreChunk(6400, L._("ROUND COMPLETE AT {0}"), ChunkType.Default)
				},
				BaseFoodType = PuzzleTileTypes.RainforestGrass,
				BaseFoodQuantity = 24,
				FactAnimal = PuzzleTileTypes.Anaconda,
				OnInitialize = delegate(IPuzzle puzzle) {
					// The counts add up to 1+2+5+16+6+24 = 54 tiles. Fruit comes before Capybara
					// here, which changes which random squares each type draws.
					var newTiles = Enumerable.Empty<PuzzleTileType>()
						.Concat(Enumerable.Repeat(PuzzleTileTypes.Vulture, 1))
						.Concat(Enumerable.Repeat(PuzzleTileTypes.Anaconda, 2))
						.Concat(Enumerable.Repeat(PuzzleTileTypes.Monkey, 5))
						.Concat(Enumerable.Repeat(PuzzleTileTypes.Fruit, 16))
						.Concat(Enumerable.Repeat(PuzzleTileTypes.Capybara, 6))
						.Concat(Enumerable.Repeat(PuzzleTileTypes.RainforestGrass, 24))
						.ToArray();
					foreach (var newTile in newTiles) {
						// A fresh empty square is chosen per tile, so the number of tiles placed
						// is bounded by the free squares.
						var openLocation = puzzle.Random.Choice(puzzle.EmptyLocations);
						var tile = new PuzzleTile(newTile);
						puzzle.SetTile(openLocation, tile);
						// Each tile gets NextInt(0, 4) AdvanceDeathTimer calls. For example, a
						// draw of 3 advances it three times, so timers start staggered.
						for (int advanceTurnsCount = puzzle.Random.NextInt(0, 4), x = 0; x < advanceTurnsCount; ++x) {
							tile.AdvanceDeathTimer(false);
						}
					}
					// The single extra Vulture ability use is granted only after all 54 tiles are
					// down.
					puzzle.AdjustAbilityUses(PuzzleTileTypes.Vulture, 1);
				},
				BuildFoodweb = (onClick, isPortrait) => Scene.Group(
					isPortrait ? Sprites.UI.FoodWebs.RainforestNormalHorizontal : Sprites.UI.FoodWebs.RainforestNormal,
					
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Anaconda, 135f, 61f, true, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Capybara, 81f, 193f, false, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Monkey, 195f, 188f, false, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.RainforestGrass, 81f, 309f, false, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Fruit, 188f, 309f, false, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Sun, 134f, 431f, false, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Vulture, 287f, 340f, false, isPortrait),
					
					Scene.Text(L._("DECOMPOSITION"), L.GetFont(FontType.GraphSmall), TextSettings.None, 1024)
						.WithColor(Color4.FromRgbHex(0x670C09))
						.Scale(.5f)
						.Center()
						.Rotate(isPortrait ? 0 : -90)
						.Translate(isPortrait ? new Vector2(320, 307) : new Vector2(318, 167))
				),
			};
			
		}
		
	}
	
}
