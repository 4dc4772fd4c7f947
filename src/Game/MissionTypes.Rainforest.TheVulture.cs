using System.Linq;
using Impeller;

namespace Game {
	
	public static partial class MissionTypes {
		
		public static partial class Rainforest {
			
			/// <summary>
			/// Defines the vulture mission: one tutorial step and then a random board with a
			/// 350-point target. Its setup places animal tiles built with an extra argument of 0,
			/// next to the vulture or spread out on the board.
			/// </summary>
			public static readonly MissionType TheVulture = new MissionType() {
				Name = L._("The Vulture"),
				SaveID = "tr-3",
				Preview = Helpers.CreateLevelPreview(Sprites.Tiles.Ground.Forest.Ground6, PuzzleTileTypes.Vulture),
				
				TileTypes = new[] {
					PuzzleTileTypes.Fruit,
					PuzzleTileTypes.Monkey,
					PuzzleTileTypes.Capybara,
					PuzzleTileTypes.Jaguar,
					PuzzleTileTypes.Vulture,
				},
				ScoreProgression = new[] {
					new ScoreChunk(350, L._("ROUND COMPLETE AT {0}"), ChunkType.Default)
				},
				AllowDeath = false,
				Tutorials = new[] {
					new TutorialInfo {
						InstructionText = L._("The vulture eats dead things 2 at a time.\nUsing the \"Fly\" ability, it can move freely."),
						InstructionLocation = new Vector2(310, 82),
						OnInitialize = puzzle => {
							// The vulture at (1,2) is next to two monkeys. The two capybaras at
							// (5,6) and (6,6) are far off, which the Fly ability in the text
							// covers.
							puzzle.SetTile(new Index2(1, 2), new PuzzleTile(PuzzleTileTypes.Vulture));
							puzzle.SetTile(new Index2(2, 2), new PuzzleTile(PuzzleTileTypes.Monkey, 0));
							puzzle.SetTile(new Index2(3, 2), new PuzzleTile(PuzzleTileTypes.Monkey, 0));
							puzzle.SetTile(new Index2(5, 6), new PuzzleTile(PuzzleTileTypes.Capybara, 0));
							puzzle.SetTile(new Index2(6, 6), new PuzzleTile(PuzzleTileTypes.Capybara, 0));
						},
						Checker = puzzle => puzzle.GridSquares.Count(locationAndTile => locationAndTile.Item2.HasValue) == 1,
					},
				},
				FactAnimal = PuzzleTileTypes.Vulture,
				
				OnInitialize = delegate (IPuzzle puzzle) {
					// Places 15 grass tiles, then 6 rounds of capybara, jaguar and monkey built
					// with 0, so 15 + 18 = 33 tiles.
					for (int i = 0; i < 15; ++i) {
						puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.RainforestGrass));
					}
					for (int i = 0; i < 6; ++i) {
						puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.Capybara, 0));
						puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.Jaguar, 0));
						puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.Monkey, 0));
					}
				},
			};
			
		}
		
	}
	
}
