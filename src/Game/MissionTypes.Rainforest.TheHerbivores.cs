/*
 * Defines the first rainforest mission, which teaches herbivores through two scripted tutorial
 * steps and then a randomly seeded board. Each tutorial step places tiles at fixed grid squares.
 * Its Checker passes once no grass or fruit tile remains anywhere on the grid. AllowDeath is
 * false, and a single 1000-point chunk completes the round.
 */
using System.Linq;
using Impeller;

namespace Game {
	
	public static partial class MissionTypes {
		
		public static partial class Rainforest {
			
			public static readonly MissionType TheHerbivores = new MissionType() {
				Name = L._("Herbivores"),
				SaveID = "tr-1",
				Preview = Helpers.CreateLevelPreview(Sprites.Tiles.Ground.Forest.Ground6, PuzzleTileTypes.Monkey),
				
				TileTypes = new[] {
					PuzzleTileTypes.Fruit,
					PuzzleTileTypes.RainforestGrass,
					PuzzleTileTypes.Monkey,
					PuzzleTileTypes.Capybara,
				},
				ScoreProgression = new[] {
					new ScoreChunk(1000, L._("ROUND COMPLETE AT {0}"), ChunkType.Default)
				},
				AllowDeath = false,
				Tutorials = new[] {
					new TutorialInfo {
						// In the text, \n splits the instruction into two lines.
						InstructionText = L._("Eat 3 fruit to create a new monkey.\nEat 3 grass to create a new capybara"),
						InstructionLocation = new Vector2(310, 82),
						OnInitialize = puzzle => {
							// Gives the capybara one ability use, which the second step's poop
							// prompt relies on.
							puzzle.AdjustAbilityUses(PuzzleTileTypes.Capybara, 1);
							// The monkey at (1,3) sits beside fruit at (2,2), (3,2) and (3,3). The
							// grass at (4,2), (4,3) and (5,3) lies near the capybara at (6,2).
							puzzle.SetTile(new Index2(1, 3), new PuzzleTile(PuzzleTileTypes.Monkey));
							puzzle.SetTile(new Index2(2, 2), new PuzzleTile(PuzzleTileTypes.Fruit));
							puzzle.SetTile(new Index2(3, 2), new PuzzleTile(PuzzleTileTypes.Fruit));
							puzzle.SetTile(new Index2(3, 3), new PuzzleTile(PuzzleTileTypes.Fruit));
							puzzle.SetTile(new Index2(4, 2), new PuzzleTile(PuzzleTileTypes.RainforestGrass));
							puzzle.SetTile(new Index2(4, 3), new PuzzleTile(PuzzleTileTypes.RainforestGrass));
							puzzle.SetTile(new Index2(5, 3), new PuzzleTile(PuzzleTileTypes.RainforestGrass));
							puzzle.SetTile(new Index2(6, 2), new PuzzleTile(PuzzleTileTypes.Capybara));
						},
						Checker = puzzle => !puzzle.GridSquares.Any(locationAndTile => locationAndTile.Item2.HasValue && (locationAndTile.Item2.Value.Type == PuzzleTileTypes.RainforestGrass || locationAndTile.Item2.Value.Type == PuzzleTileTypes.Fruit)),
						TargetRestrictions = new Index2[] {},
					},
					
					new TutorialInfo {
						InstructionText = L._("Capybaras also eat their own poop!\nPress the \"Poop\" button and select a target."),
						InstructionLocation = new Vector2(310, 407),
						OnInitialize = puzzle => {
							// The capybara at (2,6) and the grass at (4,6) leave (3,6) empty
							// between them, and (3,6) is the only square TargetRestrictions
							// allows.
							puzzle.SetTile(new Index2(2, 6), new PuzzleTile(PuzzleTileTypes.Capybara));
							puzzle.SetTile(new Index2(4, 6), new PuzzleTile(PuzzleTileTypes.RainforestGrass));
							puzzle.SetTile(new Index2(5, 6), new PuzzleTile(PuzzleTileTypes.RainforestGrass));
						},
						Checker = puzzle => !puzzle.GridSquares.Any(locationAndTile => locationAndTile.Item2.HasValue && (locationAndTile.Item2.Value.Type == PuzzleTileTypes.RainforestGrass || locationAndTile.Item2.Value.Type == PuzzleTileTypes.Fruit)),
						TargetRestrictions = new Index2[] { new Index2(3, 6) },
					},
				},
				FactAnimal = PuzzleTileTypes.Monkey,
				
				OnInitialize = delegate (IPuzzle puzzle) {
					// Places 25 grass tiles, then 25 fruit tiles, each at a random empty square,
					// for 50 tiles in all.
					for (int i = 0; i < 25; ++i) {
						puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.RainforestGrass));
					}
					for (int i = 0; i < 25; ++i) {
						puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.Fruit));
					}
				},
			};
			
		}
		
	}
	
}
