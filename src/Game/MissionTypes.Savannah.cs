/*
 * Defines six Savannah missions as static MissionType values, each holding plain settings plus
 * lambdas that the puzzle calls with itself as the argument. The first three are teaching levels.
 * Each has one or two TutorialInfo steps: OnInitialize lays tiles at fixed grid coordinates, and
 * Checker tests the board or the score. Each also has a single ScoreChunk, AllowDeath set to false
 * and its own board setup. The last three are open ecosystems with four 1600-point chunks that
 * alternate Summer and Winter, a random starting population, and an OnPointsGained hook. That hook
 * swaps migrating species when ScoreTracker reports a passed milestone, and brings in an elephant
 * when the score crosses the middle of a 1600-point band. Board changes go through puzzle methods
 * (SetTile, MigrateIn, MigrateOut, SetMigrationCount) and tile.AdvanceDeathTimer; the lambdas
 * capture nothing, so the missions hold no state of their own.
 */
using System;
using System.Linq;
using Impeller;

namespace Game
{
    public static partial class MissionTypes
    {
        public static partial class Savannah
        {
            /// <summary>
            /// Zebra teaching level: two tutorial steps, a single 1500-point round with death
            /// disabled, and a main board of 40 grass tiles on random empty squares. TileTypes
            /// lists only grass and zebra. SaveID "sv-1" is one of six distinct keys in this class,
            /// sv-1 to sv-6, one per mission.
            /// </summary>
            public static readonly MissionType TheZebra = new MissionType
            {
                Name = L._("The Zebra"),
                SaveID = "sv-1",
                Preview = Helpers.CreateLevelPreview(
                    Sprites.Tiles.Ground.Savannah.Tile1,
                    PuzzleTileTypes.Zebra),
                TileTypes = new[]
                {
                    PuzzleTileTypes.SavannahGrass,
                    PuzzleTileTypes.Zebra,
                },
                ScoreProgression = new[]
                {
                    new ScoreChunk(
                        1500,
                        L._("ROUND COMPLETE AT {0}")),
                },
                AllowDeath = false,
                Tutorials = new[]
                {
                    new TutorialInfo
                    {
                        // Step one lays one zebra and exactly the nine grass the text names: five
                        // in row 2 (x 2 to 6) and four in row 3 (x 2 to 5), with the zebra at (1,
                        // 2) at the left end of row 2.
                        InstructionText = L._(
                            "Zebras are huge!\n" +
                            "Eat 9 grass to create a new zebra."),
                        InstructionLocation = new Vector2(310.0f, 82.0f),
                        OnInitialize = puzzle =>
                        {
                            // Step two keeps only square (1, 2), so a zebra moved elsewhere here
                            // would be wiped before step two begins.
                            puzzle.SetTile(
                                new Index2(1, 2),
                                new PuzzleTile(PuzzleTileTypes.Zebra));

                            puzzle.SetTile(
                                new Index2(2, 2),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                            puzzle.SetTile(
                                new Index2(3, 2),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                            puzzle.SetTile(
                                new Index2(4, 2),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                            puzzle.SetTile(
                                new Index2(5, 2),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                            puzzle.SetTile(
                                new Index2(6, 2),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));

                            puzzle.SetTile(
                                new Index2(2, 3),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                            puzzle.SetTile(
                                new Index2(3, 3),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                            puzzle.SetTile(
                                new Index2(4, 3),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                            puzzle.SetTile(
                                new Index2(5, 3),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                        },
                        Checker = puzzle =>
                        {
                            // Counts squares whose Maybe tile holds a zebra; the HasValue test
                            // skips empty squares before Value is read. It returns true only at
                            // exactly 2 zebras, the one placed at (1, 2) plus one new one; a third
                            // zebra would make it false again.
                            return puzzle.GridSquares
                                .Count(locationAndTile =>
                                    locationAndTile.Item2.HasValue &&
                                    locationAndTile.Item2.Value.Type == PuzzleTileTypes.Zebra) == 2;
                        },
                    },
                    new TutorialInfo
                    {
                        InstructionText = L._(
                            "Zebras can charge far!\n" +
                            "Press the \"Charge\" button and select a target."),
                        InstructionLocation = new Vector2(310.0f, 314.0f),
                        OnInitialize = puzzle =>
                        {
                            // Iterates over a ToArray snapshot, so setting squares to
                            // Maybe.Nothing does not change the collection being enumerated. Every
                            // tile except the one at (1, 2) is removed, including step one's
                            // leftover grass and any zebra standing on another square.
                            foreach (var pair in puzzle.Tiles.ToArray())
                            {
                                if (pair.Key != new Index2(1, 2))
                                {
                                    puzzle.SetTile(pair.Key, Maybe.Nothing);
                                }
                            }

                            // Nine grass again, away from (1, 2): three in row 5 (x 3 to 5) and
                            // six in row 6 (x 1 to 6). Square (1, 5), one of the two
                            // TargetRestrictions, stays empty and sits just above the grass at (1,
                            // 6).
                            puzzle.SetTile(
                                new Index2(3, 5),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                            puzzle.SetTile(
                                new Index2(4, 5),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                            puzzle.SetTile(
                                new Index2(5, 5),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));

                            puzzle.SetTile(
                                new Index2(1, 6),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                            puzzle.SetTile(
                                new Index2(2, 6),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                            puzzle.SetTile(
                                new Index2(3, 6),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                            puzzle.SetTile(
                                new Index2(4, 6),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                            puzzle.SetTile(
                                new Index2(5, 6),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                            puzzle.SetTile(
                                new Index2(6, 6),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));

                            // Adjusts the zebra type's ability uses by 1, so the step has a use
                            // available for the Charge button the text asks the player to press.
                            puzzle.AdjustAbilityUses(PuzzleTileTypes.Zebra, 1);
                        },
                        Checker = puzzle =>
                        {
                            // Same exact-two-zebra test as step one. After the clear, at most one
                            // zebra remains (the one at (1, 2)), so this returns true once one
                            // more zebra exists. TargetRestrictions below lists (1, 2) and (1, 5).
                            return puzzle.GridSquares
                                .Count(locationAndTile =>
                                    locationAndTile.Item2.HasValue &&
                                    locationAndTile.Item2.Value.Type == PuzzleTileTypes.Zebra) == 2;
                        },
                        TargetRestrictions = new[]
                        {
                            new Index2(1, 2),
                            new Index2(1, 5),
                        },
                    },
                },
                FactAnimal = PuzzleTileTypes.Zebra,
                OnInitialize = puzzle =>
                {
                    // EmptyLocations is read anew on each of the 40 passes, so each pick sees the
                    // squares filled by earlier ones; the board needs at least 40 empty squares
                    // for every Choice call to have something to choose.
                    for (int i = 0; i < 40; ++i)
                    {
                        puzzle.SetTile(
                            puzzle.Random.Choice(puzzle.EmptyLocations),
                            new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                    }
                },
            };
            /// <summary>
            /// Lion teaching level: four tile types, one 2000-point round with death disabled, two
            /// tutorial steps, and a main board of 30 grass and 12 springbok on random empty
            /// squares.
            /// </summary>
            public static readonly MissionType TheLion = new MissionType
            {
                Name = L._("The Lion"),
                SaveID = "sv-2",
                Preview = Helpers.CreateLevelPreview(
                    Sprites.Tiles.Ground.Savannah.Tile1,
                    PuzzleTileTypes.Lion),
                TileTypes = new[]
                {
                    PuzzleTileTypes.SavannahGrass,
                    PuzzleTileTypes.Springbok,
                    PuzzleTileTypes.Zebra,
                    PuzzleTileTypes.Lion,
                },
                ScoreProgression = new[]
                {
                    new ScoreChunk(
                        2000,
                        L._("ROUND COMPLETE AT {0}")),
                },
                AllowDeath = false,
                Tutorials = new[]
                {
                    new TutorialInfo
                    {
                        // Step one builds two groups of three for two lions to eat. The first is
                        // plain springbok at (1, 2), (1, 3) and (2, 3). The second is springbok,
                        // zebra and springbok at (5, 2), (6, 2) and (6, 3), each made with the
                        // two-argument constructor and 0. Lions stand at (3, 3) and (4, 2),
                        // between the two groups.
                        InstructionText = L._(
                            "Lions aren't very picky eaters!\n" +
                            "Eat 3 springbok or 3 dead animals to create a new lion."),
                        InstructionLocation = new Vector2(310.0f, 82.0f),
                        OnInitialize = puzzle =>
                        {
                            puzzle.SetTile(
                                new Index2(1, 2),
                                new PuzzleTile(PuzzleTileTypes.Springbok));
                            puzzle.SetTile(
                                new Index2(1, 3),
                                new PuzzleTile(PuzzleTileTypes.Springbok));
                            puzzle.SetTile(
                                new Index2(2, 3),
                                new PuzzleTile(PuzzleTileTypes.Springbok));

                            puzzle.SetTile(
                                new Index2(3, 3),
                                new PuzzleTile(PuzzleTileTypes.Lion));
                            puzzle.SetTile(
                                new Index2(4, 2),
                                new PuzzleTile(PuzzleTileTypes.Lion));

                            // These three tiles differ from the first group only in the extra 0
                            // argument; the text's two diets, springbok or dead animals, are split
                            // the same way.
                            puzzle.SetTile(
                                new Index2(5, 2),
                                new PuzzleTile(
                                    PuzzleTileTypes.Springbok,
                                    0));
                            puzzle.SetTile(
                                new Index2(6, 2),
                                new PuzzleTile(
                                    PuzzleTileTypes.Zebra,
                                    0));
                            puzzle.SetTile(
                                new Index2(6, 3),
                                new PuzzleTile(
                                    PuzzleTileTypes.Springbok,
                                    0));
                        },
                        Checker = puzzle =>
                        {
                            // Returns true at exactly 4 lions: the 2 placed in this step plus 2
                            // more, one for each group of three the text describes.
                            return puzzle.GridSquares
                                .Count(locationAndTile =>
                                    locationAndTile.Item2.HasValue &&
                                    locationAndTile.Item2.Value.Type == PuzzleTileTypes.Lion) == 4;
                        },
                    },
                    new TutorialInfo
                    {
                        InstructionText = L._(
                            "To eat a zebra, surround it with 2\n" +
                            "lions and use the \"Hunt\" ability."),
                        InstructionLocation = new Vector2(310.0f, 407.0f),
                        OnInitialize = puzzle =>
                        {
                            // Step two adds row 6 as grass, grass, lion, zebra, lion, grass, so
                            // the zebra at (4, 6) has a lion on each side, matching the text's
                            // two-lion hunt. Nothing from step one is cleared first.
                            puzzle.SetTile(
                                new Index2(1, 6),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                            puzzle.SetTile(
                                new Index2(2, 6),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));

                            puzzle.SetTile(
                                new Index2(3, 6),
                                new PuzzleTile(PuzzleTileTypes.Lion));
                            puzzle.SetTile(
                                new Index2(4, 6),
                                new PuzzleTile(PuzzleTileTypes.Zebra));
                            puzzle.SetTile(
                                new Index2(5, 6),
                                new PuzzleTile(PuzzleTileTypes.Lion));

                            puzzle.SetTile(
                                new Index2(6, 6),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));

                            // Awards 0 points with zebra as the tile type, so the amount itself
                            // leaves the score unchanged.
                            puzzle.AwardPoints(0, PuzzleTileTypes.Zebra);
                        },
                        Checker = puzzle =>
                        {
                            // Returns true when no square holds anything but lions or grass. Step
                            // one's board is kept, so any springbok, zebra or other tile still
                            // left from it must also be gone, not only the zebra at (4, 6).
                            return puzzle.GridSquares
                                .Count(locationAndTile =>
                                    locationAndTile.Item2.HasValue &&
                                    locationAndTile.Item2.Value.Type != PuzzleTileTypes.Lion &&
                                    locationAndTile.Item2.Value.Type != PuzzleTileTypes.SavannahGrass) == 0;
                        },
                    },
                },
                FactAnimal = PuzzleTileTypes.Lion,
                OnInitialize = puzzle =>
                {
                    // Calls ClearTutorialHackIDs before populating; the Zebra and Elephant levels'
                    // OnInitialize make no such call.
                    puzzle.ClearTutorialHackIDs();

                    // 30 grass, then 12 springbok, 42 random picks in all, so at least 42 empty
                    // squares are needed. Grass is drawn first, so swapping the two loops changes
                    // which squares each type gets.
                    for (int i = 0; i < 30; ++i)
                    {
                        puzzle.SetTile(
                            puzzle.Random.Choice(puzzle.EmptyLocations),
                            new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                    }

                    for (int i = 0; i < 12; ++i)
                    {
                        puzzle.SetTile(
                            puzzle.Random.Choice(puzzle.EmptyLocations),
                            new PuzzleTile(PuzzleTileTypes.Springbok));
                    }
                },
            };
            /// <summary>
            /// Elephant teaching level: a single 900-point round with death disabled and grass-only
            /// boards. No elephant is placed at the start of the main board; OnPointsGained adds
            /// them.
            /// </summary>
            public static readonly MissionType TheElephant = new MissionType
            {
                Name = L._("The Elephant"),
                SaveID = "sv-3",
                Preview = Helpers.CreateLevelPreview(
                    Sprites.Tiles.Ground.Savannah.Tile1,
                    PuzzleTileTypes.Elephant),
                TileTypes = new[]
                {
                    PuzzleTileTypes.SavannahGrass,
                    PuzzleTileTypes.Elephant,
                },
                ScoreProgression = new[]
                {
                    new ScoreChunk(
                        900,
                        L._("ROUND COMPLETE AT {0}")),
                },
                AllowDeath = false,
                Tutorials = new[]
                {
                    new TutorialInfo
                    {
                        // Step one frames the elephant at (3, 4) with exactly the 20 grass the
                        // text asks for: 6 in row 2, 2 in row 3, 4 in row 4, 2 in row 5 and 6 in
                        // row 6. The inner squares of rows 3 and 5, and (4, 4), stay empty.
                        InstructionText = L._(
                            "When the elephant appears, feed\n" +
                            "her 20 grass for bonus points!"),
                        InstructionLocation = new Vector2(310.0f, 82.0f),
                        OnInitialize = puzzle =>
                        {
                            puzzle.SetTile(
                                new Index2(1, 2),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                            puzzle.SetTile(
                                new Index2(2, 2),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                            puzzle.SetTile(
                                new Index2(3, 2),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                            puzzle.SetTile(
                                new Index2(4, 2),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                            puzzle.SetTile(
                                new Index2(5, 2),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                            puzzle.SetTile(
                                new Index2(6, 2),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));

                            puzzle.SetTile(
                                new Index2(1, 3),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                            puzzle.SetTile(
                                new Index2(6, 3),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));

                            puzzle.SetTile(
                                new Index2(1, 4),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                            puzzle.SetTile(
                                new Index2(2, 4),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                            puzzle.SetTile(
                                new Index2(3, 4),
                                new PuzzleTile(PuzzleTileTypes.Elephant));
                            puzzle.SetTile(
                                new Index2(5, 4),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                            puzzle.SetTile(
                                new Index2(6, 4),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));

                            puzzle.SetTile(
                                new Index2(1, 5),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                            puzzle.SetTile(
                                new Index2(6, 5),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));

                            puzzle.SetTile(
                                new Index2(1, 6),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                            puzzle.SetTile(
                                new Index2(2, 6),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                            puzzle.SetTile(
                                new Index2(3, 6),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                            puzzle.SetTile(
                                new Index2(4, 6),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                            puzzle.SetTile(
                                new Index2(5, 6),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                            puzzle.SetTile(
                                new Index2(6, 6),
                                new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                        },
                        Checker = puzzle =>
                        {
                            // Exact equality: returns true only while the whole score equals
                            // Elephant.ComboPointValue, so any other points earned before or after
                            // would keep it from matching.
                            return puzzle.ScoreTracker.Score ==
                                PuzzleTileTypes.Elephant.ComboPointValue;
                        },
                    },
                },
                FactAnimal = PuzzleTileTypes.Elephant,
                OnInitialize = puzzle =>
                {
                    // Fixed grass layout of 20 tiles across rows 1 to 7, with 4, 4, 1, 3, 4, 3 and
                    // 1 tiles per row. Square (6, 3), where OnPointsGained puts the first
                    // elephant, is not in it.
                    puzzle.SetTile(
                        new Index2(2, 1),
                        new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                    puzzle.SetTile(
                        new Index2(3, 1),
                        new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                    puzzle.SetTile(
                        new Index2(4, 1),
                        new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                    puzzle.SetTile(
                        new Index2(5, 1),
                        new PuzzleTile(PuzzleTileTypes.SavannahGrass));

                    puzzle.SetTile(
                        new Index2(1, 2),
                        new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                    puzzle.SetTile(
                        new Index2(2, 2),
                        new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                    puzzle.SetTile(
                        new Index2(5, 2),
                        new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                    puzzle.SetTile(
                        new Index2(6, 2),
                        new PuzzleTile(PuzzleTileTypes.SavannahGrass));

                    puzzle.SetTile(
                        new Index2(1, 3),
                        new PuzzleTile(PuzzleTileTypes.SavannahGrass));

                    puzzle.SetTile(
                        new Index2(2, 4),
                        new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                    puzzle.SetTile(
                        new Index2(4, 4),
                        new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                    puzzle.SetTile(
                        new Index2(5, 4),
                        new PuzzleTile(PuzzleTileTypes.SavannahGrass));

                    puzzle.SetTile(
                        new Index2(3, 5),
                        new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                    puzzle.SetTile(
                        new Index2(4, 5),
                        new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                    puzzle.SetTile(
                        new Index2(5, 5),
                        new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                    puzzle.SetTile(
                        new Index2(6, 5),
                        new PuzzleTile(PuzzleTileTypes.SavannahGrass));

                    puzzle.SetTile(
                        new Index2(4, 6),
                        new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                    puzzle.SetTile(
                        new Index2(5, 6),
                        new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                    puzzle.SetTile(
                        new Index2(6, 6),
                        new PuzzleTile(PuzzleTileTypes.SavannahGrass));

                    puzzle.SetTile(
                        new Index2(3, 7),
                        new PuzzleTile(PuzzleTileTypes.SavannahGrass));

                    // Ten more grass on random empty squares, for 30 grass in all; a pick may land
                    // on (6, 3), since the fixed layout leaves it open.
                    for (int i = 0; i < 10; ++i)
                    {
                        puzzle.SetTile(
                            puzzle.Random.Choice(puzzle.EmptyLocations),
                            new PuzzleTile(PuzzleTileTypes.SavannahGrass));
                    }
                },
                OnPointsGained = (puzzle, tileType, pointsGained) =>
                {
                    // Each call places one elephant whatever tileType and pointsGained are: on
                    // turn 1 at the fixed square (6, 3), on any other turn at a random empty
                    // square. Two gains during turn 1 would both target (6, 3).
                    if (puzzle.TurnCount == 1)
                    {
                        puzzle.SetTile(
                            new Index2(6, 3),
                            new PuzzleTile(PuzzleTileTypes.Elephant));
                    }
                    else
                    {
                        puzzle.SetTile(
                            puzzle.Random.Choice(puzzle.EmptyLocations),
                            new PuzzleTile(PuzzleTileTypes.Elephant));
                    }
                },
            };
            /// <summary>
            /// Open ecosystem: it returns to ecosystem select when complete, allows extinction, and
            /// runs four 1600-point chunks (Summer, Winter, Summer, Winter), the last labelled
            /// round complete. Its preview is a scene sprite centred and translated by (0, -25)
            /// instead of CreateLevelPreview. The food web uses the Horizontal sprite when
            /// isPortrait is true. It has buttons for lion, springbok, zebra, grass and Sun: Sun is
            /// not among TileTypes, and Elephant is in TileTypes but has no button.
            /// </summary>
            public static readonly MissionType Ecosystem = new MissionType
            {
                Name = L._("Ecosystem"),
                SaveID = "sv-4",
                Preview = Sprites.Menus.LevelIcons.Savannah.Scene
                    .Center()
                    .Translate(0.0f, -25.0f),
                ReturnToEcosystemSelectWhenComplete = true,
                AllowExtinction = true,
                TileTypes = new[]
                {
                    PuzzleTileTypes.SavannahGrass,
                    PuzzleTileTypes.Springbok,
                    PuzzleTileTypes.Zebra,
                    PuzzleTileTypes.Lion,
                    PuzzleTileTypes.Elephant,
                },
                ScoreProgression = new[]
                {
                    new ScoreChunk(
                        1600,
                        L._("NEXT BLOOM AT {0}"),
                        ChunkType.Summer),
                    new ScoreChunk(
                        3200,
                        L._("NEXT BLOOM AT {0}"),
                        ChunkType.Winter),
                    new ScoreChunk(
                        4800,
                        L._("NEXT BLOOM AT {0}"),
                        ChunkType.Summer),
                    new ScoreChunk(
                        6400,
                        L._("ROUND COMPLETE AT {0}"),
                        ChunkType.Winter),
                },
                BaseFoodType = PuzzleTileTypes.SavannahGrass,
                BaseFoodQuantity = 40,
                FactAnimal = PuzzleTileTypes.Springbok,
                OnInitialize = puzzle =>
                {
                    // Starting population of 51 tiles (3 lions, 8 springbok, 40 grass), built as
                    // one array so placement runs lions first, then springbok, then grass.
                    var tilesToAdd = Enumerable.Empty<PuzzleTileType>()
                        .Concat(Enumerable.Repeat(PuzzleTileTypes.Lion, 3))
                        .Concat(Enumerable.Repeat(PuzzleTileTypes.Springbok, 8))
                        .Concat(Enumerable.Repeat(PuzzleTileTypes.SavannahGrass, 40))
                        .ToArray();

                    foreach (var tileType in tilesToAdd)
                    {
                        // Each tile takes a square from the current EmptyLocations, so at least 51
                        // empty squares are needed.
                        var location = puzzle.Random.Choice(puzzle.EmptyLocations);
                        var tile = new PuzzleTile(tileType);
                        puzzle.SetTile(location, tile);

                        // Right after placing, the tile's death timer is advanced a random number
                        // of times taken from NextInt(0, 4), so starting tiles do not all share
                        // the same timer. The draw comes between placements, so changing it also
                        // shifts where later tiles land.
                        var turnsAlive = puzzle.Random.NextInt(0, 4);
                        for (int i = 0; i < turnsAlive; ++i)
                        {
                            tile.AdvanceDeathTimer(deathSpiralIsHappening: false);
                        }
                    }

                    // No zebras are placed at the start; their migration count is set to 4, the
                    // same number a Winter chunk passes to MigrateIn.
                    puzzle.SetMigrationCount(PuzzleTileTypes.Zebra, 4);
                },
                BuildFoodweb = (onClick, isPortrait) => Scene.Group(
                    (Scene)(isPortrait
                        ? Sprites.UI.FoodWebs.SavannahNormalHorizontal
                        : Sprites.UI.FoodWebs.SavannahNormal),
                    Theme.FoodwebButton(
                        onClick,
                        PuzzleTileTypes.Lion,
                        156.0f,
                        50.0f,
                        true,
                        isPortrait),
                    Theme.FoodwebButton(
                        onClick,
                        PuzzleTileTypes.Springbok,
                        105.0f,
                        197.0f,
                        false,
                        isPortrait),
                    Theme.FoodwebButton(
                        onClick,
                        PuzzleTileTypes.Zebra,
                        206.0f,
                        197.0f,
                        true,
                        isPortrait),
                    Theme.FoodwebButton(
                        onClick,
                        PuzzleTileTypes.SavannahGrass,
                        179.0f,
                        318.0f,
                        false,
                        isPortrait),
                    Theme.FoodwebButton(
                        onClick,
                        PuzzleTileTypes.Sun,
                        179.0f,
                        433.0f,
                        false,
                        isPortrait)
                ),
                OnPointsGained = (puzzle, tileType, pointsGained) =>
                {
                    // The gain goes to GetChunkIfPassedMilestone, and the swap below runs only
                    // when it returns a chunk; otherwise only the elephant check runs.
                    var maybeChunk = puzzle.ScoreTracker.GetChunkIfPassedMilestone(pointsGained);
                    if (maybeChunk.HasValue)
                    {
                        // A Winter chunk sends springbok out and brings 4 zebras in; any other
                        // type sends zebras out and brings 8 springbok in. The counts match the
                        // zebra migration count and the 8 starting springbok.
                        if (maybeChunk.Value.Type == ChunkType.Winter)
                        {
                            puzzle.MigrateOut(PuzzleTileTypes.Springbok);
                            puzzle.MigrateIn(PuzzleTileTypes.Zebra, 4);
                        }
                        else
                        {
                            puzzle.MigrateOut(PuzzleTileTypes.Zebra);
                            puzzle.MigrateIn(PuzzleTileTypes.Springbok, 8);
                        }
                    }

                    // Fires when this gain moves the score from below the middle of a 1600-point
                    // band to at or above it. For example, 750 + 70 = 820 gives 820 and 750, so it
                    // fires. 1500 + 200 = 1700 gives 100, so it does not. A jump from 700 to 1700
                    // also gives 100 and does not fire, and at most one elephant comes per call.
                    if (puzzle.ScoreTracker.Score % 1600 >= 800 &&
                        (puzzle.ScoreTracker.Score - pointsGained) % 1600 < 800)
                    {
                        // Sets the elephant migration count to 1 just before MigrateIn asks for 1
                        // elephant.
                        puzzle.SetMigrationCount(PuzzleTileTypes.Elephant, 1);
                        puzzle.MigrateIn(PuzzleTileTypes.Elephant, 1);
                    }
                },
            };
            /// <summary>
            /// Hard challenge with the same four chunks, 40-grass base food, placement loop and
            /// midpoint elephant rule as Ecosystem, but cheetah and HuntlessHyena are the
            /// alternating species. The preview and food web show Hyena, while TileTypes and
            /// migrations use HuntlessHyena. The food web uses the Cheetah sprites, with Cheetah
            /// and Hyena buttons at the top and one springbok button.
            /// </summary>
            public static readonly MissionType Challenge1 = new MissionType
            {
                Name = L._("Challenge #1"),
                SaveID = "sv-5",
                IsChallenge = ChallengeType.Hard,
                Preview = Helpers.CreateLevelPreview(
                    Sprites.Tiles.Ground.Savannah.Tile1,
                    PuzzleTileTypes.Hyena),
                ReturnToEcosystemSelectWhenComplete = true,
                AllowExtinction = true,
                TileTypes = new[]
                {
                    PuzzleTileTypes.SavannahGrass,
                    PuzzleTileTypes.Springbok,
                    PuzzleTileTypes.HuntlessHyena,
                    PuzzleTileTypes.Cheetah,
                    PuzzleTileTypes.Elephant,
                },
                ScoreProgression = new[]
                {
                    new ScoreChunk(
                        1600,
                        L._("NEXT BLOOM AT {0}"),
                        ChunkType.Summer),
                    new ScoreChunk(
                        3200,
                        L._("NEXT BLOOM AT {0}"),
                        ChunkType.Winter),
                    new ScoreChunk(
                        4800,
                        L._("NEXT BLOOM AT {0}"),
                        ChunkType.Summer),
                    new ScoreChunk(
                        6400,
                        L._("ROUND COMPLETE AT {0}"),
                        ChunkType.Winter),
                },
                BaseFoodType = (Maybe<PuzzleTileType>)PuzzleTileTypes.SavannahGrass,
                BaseFoodQuantity = 40,
                FactAnimal = PuzzleTileTypes.Cheetah,
                OnInitialize = puzzle =>
                {
                    // @COPYPASTA
                    var tilesToAdd = Enumerable.Empty<PuzzleTileType>()
                        .Concat(Enumerable.Repeat(PuzzleTileTypes.Cheetah, 2))
                        .Concat(Enumerable.Repeat(PuzzleTileTypes.Springbok, 8))
                        .Concat(Enumerable.Repeat(PuzzleTileTypes.SavannahGrass, 40))
                        .ToArray();

                    // 2 cheetahs, 8 springbok and 40 grass, 50 tiles in all, each on a current
                    // empty square and each with its death timer advanced a random NextInt(0, 4)
                    // number of times.
                    foreach (var tileType in tilesToAdd)
                    {
                        var location = puzzle.Random.Choice(puzzle.EmptyLocations);
                        var tile = new PuzzleTile(tileType);
                        puzzle.SetTile(location, tile);

                        var turnsAlive = puzzle.Random.NextInt(0, 4);
                        for (int i = 0; i < turnsAlive; ++i)
                        {
                            tile.AdvanceDeathTimer(false);
                        }
                    }

                    // HuntlessHyena starts off the board with a migration count of 5, the same
                    // number that non-Summer chunks bring back in.
                    puzzle.SetMigrationCount(PuzzleTileTypes.HuntlessHyena, 5);
                },
                BuildFoodweb = (onClick, isPortrait) => Scene.Group(
                    (Scene)(isPortrait
                        ? Sprites.UI.FoodWebs.SavannahCheetahHorizontal
                        : Sprites.UI.FoodWebs.SavannahCheetah),
                    Theme.FoodwebButton(
                        onClick,
                        PuzzleTileTypes.Cheetah,
                        115.0f,
                        73.0f,
                        false,
                        isPortrait),
                    Theme.FoodwebButton(
                        onClick,
                        PuzzleTileTypes.Hyena,
                        236.0f,
                        76.0f,
                        false,
                        isPortrait),
                    Theme.FoodwebButton(
                        onClick,
                        PuzzleTileTypes.Springbok,
                        189.0f,
                        197.0f,
                        false,
                        isPortrait),
                    Theme.FoodwebButton(
                        onClick,
                        PuzzleTileTypes.SavannahGrass,
                        179.0f,
                        318.0f,
                        false,
                        isPortrait),
                    Theme.FoodwebButton(
                        onClick,
                        PuzzleTileTypes.Sun,
                        179.0f,
                        433.0f,
                        false,
                        isPortrait)
                ),
                OnPointsGained = (puzzle, tileType, pointsGained) =>
                {
                    var maybeChunk = puzzle.ScoreTracker.GetChunkIfPassedMilestone(pointsGained);
                    if (maybeChunk.HasValue)
                    {
                        // This test is on Summer, not Winter as in Ecosystem: a Summer chunk sends
                        // hyenas out and 2 cheetahs in, and any other chunk type sends cheetahs
                        // out and 5 hyenas in.
                        if (maybeChunk.Value.Type == ChunkType.Summer)
                        {
                            puzzle.MigrateOut(PuzzleTileTypes.HuntlessHyena);
                            puzzle.MigrateIn(PuzzleTileTypes.Cheetah, 2);
                        }
                        else
                        {
                            puzzle.MigrateOut(PuzzleTileTypes.Cheetah);
                            puzzle.MigrateIn(PuzzleTileTypes.HuntlessHyena, 5);
                        }
                    }

                    // Same midpoint rule as Ecosystem; with gains that cross one midpoint at a
                    // time, an elephant comes as the score reaches 800, 2400, 4000 and 5600.
                    if (puzzle.ScoreTracker.Score % 1600 >= 800 &&
                        (puzzle.ScoreTracker.Score - pointsGained) % 1600 < 800)
                    {
                        puzzle.SetMigrationCount(PuzzleTileTypes.Elephant, 1);
                        puzzle.MigrateIn(PuzzleTileTypes.Elephant, 1);
                    }
                },
            };
            /// <summary>
            /// Normal challenge that reuses the SavannahNormal food web sprites, with Hyena in the
            /// lion's slot and Wildebeest in the zebra's. Hyena and wildebeest start on the board,
            /// and springbok arrive by migration.
            /// </summary>
            public static readonly MissionType Challenge2 = new MissionType
            {
                Name = L._("Challenge #2"),
                SaveID = "sv-6",
                IsChallenge = ChallengeType.Normal,
                Preview = Helpers.CreateLevelPreview(
                    Sprites.Tiles.Ground.Savannah.Tile1,
                    PuzzleTileTypes.Wildebeest),
                ReturnToEcosystemSelectWhenComplete = true,
                AllowExtinction = true,
                TileTypes = new[]
                {
                    PuzzleTileTypes.SavannahGrass,
                    PuzzleTileTypes.Springbok,
                    PuzzleTileTypes.Wildebeest,
                    PuzzleTileTypes.Hyena,
                    PuzzleTileTypes.Elephant,
                },
                ScoreProgression = new[]
                {
                    new ScoreChunk(
                        1600,
                        L._("NEXT BLOOM AT {0}"),
                        ChunkType.Summer),
                    new ScoreChunk(
                        3200,
                        L._("NEXT BLOOM AT {0}"),
                        ChunkType.Winter),
                    new ScoreChunk(
                        4800,
                        L._("NEXT BLOOM AT {0}"),
                        ChunkType.Summer),
                    new ScoreChunk(
                        6400,
                        L._("ROUND COMPLETE AT {0}"),
                        ChunkType.Winter),
                },
                BaseFoodType = (Maybe<PuzzleTileType>)PuzzleTileTypes.SavannahGrass,
                BaseFoodQuantity = 40,
                FactAnimal = PuzzleTileTypes.Wildebeest,
                OnInitialize = puzzle =>
                {
                    // @COPYPASTA
                    var tilesToAdd = Enumerable.Empty<PuzzleTileType>()
                        .Concat(Enumerable.Repeat(PuzzleTileTypes.Hyena, 4))
                        .Concat(Enumerable.Repeat(PuzzleTileTypes.Wildebeest, 4))
                        .Concat(Enumerable.Repeat(PuzzleTileTypes.SavannahGrass, 40))
                        .ToArray();

                    // 4 hyenas, 4 wildebeest and 40 grass, 48 tiles in all, placed and aged as in
                    // Ecosystem; no springbok are placed at the start.
                    foreach (var tileType in tilesToAdd)
                    {
                        var location = puzzle.Random.Choice(puzzle.EmptyLocations);
                        var tile = new PuzzleTile(tileType);
                        puzzle.SetTile(location, tile);

                        var turnsAlive = puzzle.Random.NextInt(0, 4);
                        for (int i = 0; i < turnsAlive; ++i)
                        {
                            tile.AdvanceDeathTimer(false);
                        }
                    }

                    // Springbok migration count is 8, the number that non-Summer chunks pass to
                    // MigrateIn.
                    puzzle.SetMigrationCount(PuzzleTileTypes.Springbok, 8);
                },
                BuildFoodweb = (onClick, isPortrait) => Scene.Group(
                    (Scene)(isPortrait
                        ? Sprites.UI.FoodWebs.SavannahNormalHorizontal
                        : Sprites.UI.FoodWebs.SavannahNormal),
                    Theme.FoodwebButton(
                        onClick,
                        PuzzleTileTypes.Hyena,
                        156.0f,
                        50.0f,
                        true,
                        isPortrait),
                    Theme.FoodwebButton(
                        onClick,
                        PuzzleTileTypes.Springbok,
                        105.0f,
                        197.0f,
                        false,
                        isPortrait),
                    Theme.FoodwebButton(
                        onClick,
                        PuzzleTileTypes.Wildebeest,
                        206.0f,
                        197.0f,
                        true,
                        isPortrait),
                    Theme.FoodwebButton(
                        onClick,
                        PuzzleTileTypes.SavannahGrass,
                        179.0f,
                        318.0f,
                        false,
                        isPortrait),
                    Theme.FoodwebButton(
                        onClick,
                        PuzzleTileTypes.Sun,
                        179.0f,
                        433.0f,
                        false,
                        isPortrait)
                ),
                OnPointsGained = (puzzle, tileType, pointsGained) =>
                {
                    var maybeChunk = puzzle.ScoreTracker.GetChunkIfPassedMilestone(pointsGained);
                    if (maybeChunk.HasValue)
                    {
                        // A Summer chunk sends springbok out and 4 wildebeest in (the starting
                        // wildebeest count); any other chunk type sends wildebeest out and 8
                        // springbok in.
                        if (maybeChunk.Value.Type == ChunkType.Summer)
                        {
                            puzzle.MigrateOut(PuzzleTileTypes.Springbok);
                            puzzle.MigrateIn(PuzzleTileTypes.Wildebeest, 4);
                        }
                        else
                        {
                            puzzle.MigrateOut(PuzzleTileTypes.Wildebeest);
                            puzzle.MigrateIn(PuzzleTileTypes.Springbok, 8);
                        }
                    }

                    // The elephant check runs after any migration swap in the same call, and runs
                    // whether or not a milestone chunk was returned.
                    if (puzzle.ScoreTracker.Score % 1600 >= 800 &&
                        (puzzle.ScoreTracker.Score - pointsGained) % 1600 < 800)
                    {
                        puzzle.SetMigrationCount(PuzzleTileTypes.Elephant, 1);
                        puzzle.MigrateIn(PuzzleTileTypes.Elephant, 1);
                    }
                },
            };
        }
    }
}
