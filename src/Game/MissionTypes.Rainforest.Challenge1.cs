/*
 * Defines a hard rainforest challenge mission as one static MissionType value holding its tile
 * set, score thresholds, base-food settings, a board setup routine and a food-web builder.
 * OnInitialize places a fixed mix of tiles at random empty squares, ages each one by a random
 * number of turns, then adds one vulture ability use. BuildFoodweb picks the sprite, label
 * rotation and label offset from isPortrait.
 */
using System.Linq;
using Impeller;

namespace Game {
	
	public static partial class MissionTypes {
		
		public static partial class Rainforest {
			
			/// <summary>
			/// ScoreProgression has four chunks at 1600, 3200, 4800 and 6400, and only the last
			/// uses the round-complete text. BaseFoodQuantity 24 matches the 24 grass tiles placed
			/// below.
			/// </summary>
			public static readonly MissionType Challenge1 = new MissionType() {
				Name = L._("Challenge #1"),
				SaveID = "tr-5",
				IsChallenge = ChallengeType.Hard,
				
				Preview = Helpers.CreateLevelPreview(Sprites.Tiles.Ground.Forest.Ground6, PuzzleTileTypes.Tapir),
				ReturnToEcosystemSelectWhenComplete = true,
				AllowExtinction = true,
				TileTypes = new[] {
					PuzzleTileTypes.Fruit,
					PuzzleTileTypes.Tapir,
					PuzzleTileTypes.Jaguar2,
					PuzzleTileTypes.Vulture,
				},
				ScoreProgression = new[] {
					new ScoreChunk(1600, L._("NEXT BLOOM AT {0}"), ChunkType.Default),
					new ScoreChunk(3200, L._("NEXT BLOOM AT {0}"), ChunkType.Default),
					new ScoreChunk(4800, L._("NEXT BLOOM AT {0}"), ChunkType.Default),
					new ScoreChunk(6400, L._("ROUND COMPLETE AT {0}"), ChunkType.Default)
				},
				BaseFoodType = PuzzleTileTypes.RainforestGrass,
				WinterBaseFoodType = PuzzleTileTypes.Puddle,
				BaseFoodQuantity = 24,
				FactAnimal = PuzzleTileTypes.Tapir,
				OnInitialize = delegate(IPuzzle puzzle) {
					// The counts add up to 1+2+3+11+16+24 = 57 tiles, and each one takes its own
					// empty square. Puddle is placed here even though TileTypes does not list it.
					var newTiles = Enumerable.Empty<PuzzleTileType>()
						.Concat(Enumerable.Repeat(PuzzleTileTypes.Vulture, 1))
						.Concat(Enumerable.Repeat(PuzzleTileTypes.Puddle, 2))
						.Concat(Enumerable.Repeat(PuzzleTileTypes.Jaguar2, 3))
						.Concat(Enumerable.Repeat(PuzzleTileTypes.Tapir, 11))
						.Concat(Enumerable.Repeat(PuzzleTileTypes.Fruit, 16))
						.Concat(Enumerable.Repeat(PuzzleTileTypes.RainforestGrass, 24))
						.ToArray();
					foreach (var newTile in newTiles) {
						// EmptyLocations is read again on every pass, after the previous SetTile.
						var openLocation = puzzle.Random.Choice(puzzle.EmptyLocations);
						var tile = new PuzzleTile(newTile);
						puzzle.SetTile(openLocation, tile);
						// NextInt(0, 4) sets how many times the new tile's death timer advances.
						// For example, a draw of 2 ages it two steps, so the starting tiles do not
						// all share one timer.
						for (int advanceTurnsCount = puzzle.Random.NextInt(0, 4), x = 0; x < advanceTurnsCount; ++x) {
							tile.AdvanceDeathTimer(false);
						}
					}
					// Runs after the board is filled and adds one use to the Vulture's ability
					// count.
					puzzle.AdjustAbilityUses(PuzzleTileTypes.Vulture, 1);
				},
				BuildFoodweb = (onClick, isPortrait) => Scene.Group(
					isPortrait ? Sprites.UI.FoodWebs.RainforestTapirHorizontal : Sprites.UI.FoodWebs.RainforestTapir,
					
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Jaguar2, 136f, 62f, false, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Tapir, 134f, 185f, false, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.RainforestGrass, 81f, 309f, false, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Fruit, 188f, 309f, false, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Sun, 134f, 431f, false, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Vulture, 287f, 340f, false, isPortrait),
					
					Scene.Text(L._("SCAVENGING"), L.GetFont(FontType.GraphSmall), TextSettings.None, 1024)
						.WithColor(Color4.FromRgbHex(0x670C09))
						.Scale(.5f)
						.Center()
						.Rotate(isPortrait ? 0 : -90)
						.Translate(isPortrait ? new Vector2(320, 282) : new Vector2(308, 167))
				),
			};
			
		}
		
	}
	
}
