/*
 * Defines the rainforest ecosystem mission: a static MissionType with a jaguar-topped food web,
 * four score thresholds and a random starting board. OnInitialize places 55 tiles of fixed types
 * at random empty squares, advances each tile's death timer by a random count, and adds one
 * vulture ability use.
 */
using System.Linq;
using Impeller;

namespace Game {
	
	public static partial class MissionTypes {
		
		public static partial class Rainforest {
			
			/// <summary>
			/// Preview uses a scene icon moved up 25 units instead of the CreateLevelPreview helper
			/// that the other rainforest missions use.
			/// </summary>
			public static readonly MissionType Ecosystem = new MissionType() {
				Name = L._("Ecosystem"),
				SaveID = "tr-4",
				
				Preview =
					Sprites.Menus.LevelIcons.Rainforest.Scene
						.Center()
						.Translate(0f, -25f, 0f),
				ReturnToEcosystemSelectWhenComplete = true,
				AllowExtinction = true,
				TileTypes = new[] {
					PuzzleTileTypes.Fruit,
					PuzzleTileTypes.Monkey,
					PuzzleTileTypes.Capybara,
					PuzzleTileTypes.Jaguar,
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
				FactAnimal = PuzzleTileTypes.Capybara,
				OnInitialize = delegate(IPuzzle puzzle) {
					// The counts add up to 1+3+5+16+6+24 = 55 tiles. The base food's 24 grass
					// tiles again match BaseFoodQuantity.
					var newTiles = Enumerable.Empty<PuzzleTileType>()
						.Concat(Enumerable.Repeat(PuzzleTileTypes.Vulture, 1))
						.Concat(Enumerable.Repeat(PuzzleTileTypes.Jaguar, 3))
						.Concat(Enumerable.Repeat(PuzzleTileTypes.Monkey, 5))
						.Concat(Enumerable.Repeat(PuzzleTileTypes.Fruit, 16))
						.Concat(Enumerable.Repeat(PuzzleTileTypes.Capybara, 6))
						.Concat(Enumerable.Repeat(PuzzleTileTypes.RainforestGrass, 24))
						.ToArray();
					foreach (var newTile in newTiles) {
						// The square is picked from the empty locations as they stand after the
						// previous placement.
						var openLocation = puzzle.Random.Choice(puzzle.EmptyLocations);
						var tile = new PuzzleTile(newTile);
						puzzle.SetTile(openLocation, tile);
						// Zero or more AdvanceDeathTimer calls, drawn by NextInt(0, 4). For
						// example, a draw of 1 ages the tile one step.
						for (int advanceTurnsCount = puzzle.Random.NextInt(0, 4), x = 0; x < advanceTurnsCount; ++x) {
							tile.AdvanceDeathTimer(false);
						}
					}
					// Adds one use to the Vulture ability after placement.
					puzzle.AdjustAbilityUses(PuzzleTileTypes.Vulture, 1);
				},
				BuildFoodweb = (onClick, isPortrait) => Scene.Group(
					isPortrait ? Sprites.UI.FoodWebs.RainforestNormalHorizontal : Sprites.UI.FoodWebs.RainforestNormal,
					
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Jaguar, 135f, 61f, true, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Capybara, 81f, 193f, false, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Monkey, 195f, 188f, false, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.RainforestGrass, 81f, 309f, false, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Fruit, 188f, 309f, false, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Sun, 134f, 431f, false, isPortrait),
					Theme.FoodwebButton(onClick, PuzzleTileTypes.Vulture, 287f, 340f, false, isPortrait),
					
					Scene.Text(L._("SCAVENGING"), L.GetFont(FontType.GraphSmall), TextSettings.None, 1024)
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
