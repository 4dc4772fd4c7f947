/*
 * Defines the jaguar mission, which walks through two scripted steps before a random board. The
 * first step places one jaguar with three prey and passes when two jaguars exist. The second step
 * lays out three rows of food and prey beside a new jaguar, tags each row, and passes at four
 * jaguars. OnInitialize clears those tags before seeding 43 random tiles.
 */
using System.Linq;
using Impeller;

namespace Game {
	
	public static partial class MissionTypes {
		
		public static partial class Rainforest {
			
			public static readonly MissionType TheJaguar = new MissionType() {
				Name = L._("The Jaguar"),
				SaveID = "tr-2",
				Preview = Helpers.CreateLevelPreview(Sprites.Tiles.Ground.Forest.Ground6, PuzzleTileTypes.Jaguar),
				
				TileTypes = new[] {
					PuzzleTileTypes.Fruit,
					PuzzleTileTypes.RainforestGrass,
					PuzzleTileTypes.Monkey,
					PuzzleTileTypes.Capybara,
					PuzzleTileTypes.Jaguar,
				},
				ScoreProgression = new[] {
					new ScoreChunk(2000, L._("ROUND COMPLETE AT {0}"), ChunkType.Default)
				},
				AllowDeath = false,
				Tutorials = new[] {
					new TutorialInfo {
						// This text belongs only to the first step; the second step sets no
						// InstructionText.
						InstructionText = L._("Eat 3 monkeys or capybaras\nto create a new jaguar."),
						InstructionLocation = new Vector2(310, 82),
						OnInitialize = puzzle => {
							// Jaguar, Monkey, Capybara and Monkey lie in one row, (2,2) to (5,2),
							// giving three prey for one new jaguar.
							puzzle.SetTile(new Index2(2, 2), new PuzzleTile(PuzzleTileTypes.Jaguar));
							puzzle.SetTile(new Index2(3, 2), new PuzzleTile(PuzzleTileTypes.Monkey));
							puzzle.SetTile(new Index2(4, 2), new PuzzleTile(PuzzleTileTypes.Capybara));
							puzzle.SetTile(new Index2(5, 2), new PuzzleTile(PuzzleTileTypes.Monkey));
						},
						Checker = puzzle => puzzle.GridSquares.Count(locationAndTile => locationAndTile.Item2.HasValue && locationAndTile.Item2.Value.Type == PuzzleTileTypes.Jaguar) == 2,
					},
					
					new TutorialInfo {
						OnInitialize = puzzle => {
							// The grid holds three rows at y = 4, 5 and 6, each with three plant
							// tiles and then an animal at x = 6: grass then capybara, fruit then
							// monkey, grass then capybara.
							puzzle.SetTile(new Index2(2, 4), new PuzzleTile(PuzzleTileTypes.Jaguar));
							puzzle.SetTile(new Index2(3, 4), new PuzzleTile(PuzzleTileTypes.RainforestGrass));
							puzzle.SetTile(new Index2(4, 4), new PuzzleTile(PuzzleTileTypes.RainforestGrass));
							puzzle.SetTile(new Index2(5, 4), new PuzzleTile(PuzzleTileTypes.RainforestGrass));
							puzzle.SetTile(new Index2(6, 4), new PuzzleTile(PuzzleTileTypes.Capybara));
							
							puzzle.SetTile(new Index2(3, 5), new PuzzleTile(PuzzleTileTypes.Fruit));
							puzzle.SetTile(new Index2(4, 5), new PuzzleTile(PuzzleTileTypes.Fruit));
							puzzle.SetTile(new Index2(5, 5), new PuzzleTile(PuzzleTileTypes.Fruit));
							puzzle.SetTile(new Index2(6, 5), new PuzzleTile(PuzzleTileTypes.Monkey));
							
							puzzle.SetTile(new Index2(3, 6), new PuzzleTile(PuzzleTileTypes.RainforestGrass));
							puzzle.SetTile(new Index2(4, 6), new PuzzleTile(PuzzleTileTypes.RainforestGrass));
							puzzle.SetTile(new Index2(5, 6), new PuzzleTile(PuzzleTileTypes.RainforestGrass));
							puzzle.SetTile(new Index2(6, 6), new PuzzleTile(PuzzleTileTypes.Capybara));
							
							// For x from 3 to 6, every tile in rows 4, 5 and 6 gets TutorialHackID
							// 0, 1 and 2 respectively. GetTile(...).Value assumes each of these
							// squares was filled just above.
							for (int x = 3; x <= 6; ++x) {
								puzzle.GetTile(new Index2(x, 4)).Value.TutorialHackID = 0;
								puzzle.GetTile(new Index2(x, 5)).Value.TutorialHackID = 1;
								puzzle.GetTile(new Index2(x, 6)).Value.TutorialHackID = 2;
							}
						},
						Checker = puzzle => puzzle.GridSquares.Count(locationAndTile => locationAndTile.Item2.HasValue && locationAndTile.Item2.Value.Type == PuzzleTileTypes.Jaguar) == 4,
					},
				},
				FactAnimal = PuzzleTileTypes.Jaguar,
				
				OnInitialize = delegate (IPuzzle puzzle) {
					// Clears the IDs tagged in the second tutorial step before the random tiles go
					// down.
					puzzle.ClearTutorialHackIDs();
					// Places 10 each of grass, fruit, monkey and capybara, then 3 jaguars, for 43
					// tiles. Each one goes to a freshly chosen empty square.
					for (int i = 0; i < 10; ++i) {
						puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.RainforestGrass));
					}
					for (int i = 0; i < 10; ++i) {
						puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.Fruit));
					}
					for (int i = 0; i < 10; ++i) {
						puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.Monkey));
					}
					for (int i = 0; i < 10; ++i) {
						puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.Capybara));
					}
					for (int i = 0; i < 3; ++i) {
						puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.Jaguar));
					}
				},
			};
			
		}
		
	}
	
}
