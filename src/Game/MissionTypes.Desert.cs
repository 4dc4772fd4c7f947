/*
 * Declares the desert missions as static MissionType values, each an object initializer of
 * settings plus callbacks that the puzzle code calls later. The three learning missions take the
 * player up the chain from insects to jerboas to fennec foxes, and each adds one species to
 * TileTypes and raises the single score target. Each tutorial pairs an OnInitialize that lays out
 * a fixed board with a Checker predicate over puzzle.GridSquares that reports when the lesson is
 * done. The Ecosystem and Challenge missions instead seed a random board from a list of counts.
 * Those missions also stagger each tile's death timer and describe a food web through
 * BuildFoodweb.
 */
using System;
using System.Linq;
using Impeller;
using Impeller.Animations;
using static Impeller.Extensions;

namespace Game
{
    public static partial class MissionTypes
    {
        public static partial class Desert
        {
            /// <summary>
            /// First desert mission, with only shrubs and insects in TileTypes and a single round
            /// target of 450. Its two tutorials show insects eating another animal and then insects
            /// still acting while a burrowed jerboa is inactive. AllowDeath is false here, as in
            /// the other two learning missions.
            /// </summary>
            public static readonly MissionType Insects = new MissionType
            {
                Name = L._("The Insects"),
                SaveID = "ds-1",
                Preview = Helpers.CreateLevelPreview(Sprites.Tiles.Ground.Desert.Tile1, PuzzleTileTypes.Insect),
                TileTypes = new PuzzleTileType[]
                {
                    PuzzleTileTypes.Shrub,
                    PuzzleTileTypes.Insect,
                },
                ScoreProgression = new[]
                {
                    new ScoreChunk(450, L._("ROUND COMPLETE AT {0}")),
                },
                UsesDayNight = true,
                AllowDeath = false,
                Tutorials = new TutorialInfo[]
                {
                    new TutorialInfo
                    {
                        // The Checker below counts every occupied square whose tile is not an
                        // insect. The lesson ends when that count is zero, so both shrubs and the
                        // jerboa must be gone.
                        InstructionText = L._("Insects swarm over plants and dead animals alike."),
                        InstructionLocation = new Vector2(310, 82),
                        OnInitialize = puzzle =>
                        {
                            // Builds one row, insect, shrub, jerboa, shrub, on row 2 from column 2
                            // to column 5.
                            puzzle.SetTile(new Index2(2, 2), new PuzzleTile(PuzzleTileTypes.Insect));
                            puzzle.SetTile(new Index2(3, 2), new PuzzleTile(PuzzleTileTypes.Shrub));
                            // This jerboa and the ones in the next tutorial and in OnInitialize
                            // pass a second constructor argument of 0, which the TheJerboa mission
                            // does not.
                            puzzle.SetTile(new Index2(4, 2), new PuzzleTile(PuzzleTileTypes.Jerboa, 0));
                            puzzle.SetTile(new Index2(5, 2), new PuzzleTile(PuzzleTileTypes.Shrub));
                        },
                        Checker = puzzle => puzzle.GridSquares.Count(locationAndTile => locationAndTile.Item2.HasValue && locationAndTile.Item2.Value.Type != PuzzleTileTypes.Insect) == 0
                    },
                    new TutorialInfo
                    {
                        InstructionText = L._("Many desert animals sleep during the day,\nbut insects are always active!"),
                        InstructionLocation = new Vector2(310, 322),
                        OnInitialize = puzzle =>
                        {
                            // Pins the game time to 0 before any tile is placed, so the board
                            // below is set up under that time value.
                            puzzle.ForceGameTimeForTutorial(0);
                            // Row 5 gets shrub, jerboa, shrub, and row 6 gets insect, shrub,
                            // shrub, jerboa, so the single insect at (1,6) has shrubs next to it
                            // to start on.
                            puzzle.SetTile(new Index2(2, 5), new PuzzleTile(PuzzleTileTypes.Shrub));
                            puzzle.SetTile(new Index2(3, 5), new PuzzleTile(PuzzleTileTypes.Jerboa, 0));
                            puzzle.SetTile(new Index2(4, 5), new PuzzleTile(PuzzleTileTypes.Shrub));
                            puzzle.SetTile(new Index2(1, 6), new PuzzleTile(PuzzleTileTypes.Insect));
                            puzzle.SetTile(new Index2(2, 6), new PuzzleTile(PuzzleTileTypes.Shrub));
                            puzzle.SetTile(new Index2(3, 6), new PuzzleTile(PuzzleTileTypes.Shrub));
                            puzzle.SetTile(new Index2(4, 6), new PuzzleTile(PuzzleTileTypes.Jerboa, 0));
                            // The burrowed jerboa at (6,5) is placed with SetTile first, because
                            // the next two lines reach it through puzzle.Tiles at that same index.
                            puzzle.SetTile(new Index2(6, 5), new PuzzleTile(PuzzleTileTypes.JerboaBurrowed));
                            // The burrowed tile gets a DeathTimer of 100 and is flagged inactive
                            // for the time of day. The lesson is then met once every shrub is
                            // gone, whatever the jerboas do.
                            puzzle.Tiles[new Index2(6, 5)].DeathTimer = 100;
                            puzzle.Tiles[new Index2(6, 5)].IsInactiveBecauseOfTimeOfDay = true;
                        },
                        Checker = puzzle => puzzle.GridSquares.Count(locationAndTile => locationAndTile.Item2.HasValue && locationAndTile.Item2.Value.Type == PuzzleTileTypes.Shrub) == 0
                    }
                },
                FactAnimal = PuzzleTileTypes.Insect,
                OnInitialize = puzzle =>
                {
                    // Runs after the tutorials: every tile already on the board that is not an
                    // insect is marked dead with its timer at 0, and insects are left as they are.
                    puzzle.GridSquares.ForEach(locationAndTile =>
                    {
                        // Act runs the lambda only when the square holds a tile, so empty squares
                        // are skipped.
                        locationAndTile.Item2.Act(tile =>
                        {
                            if (tile.Type != PuzzleTileTypes.Insect)
                            {
                                // The timer is zeroed along with setting IsDead, so the tile has
                                // no countdown left.
                                tile.DeathTimer = 0;
                                tile.IsDead = true;
                            }
                        });
                    });
                    // The dead-marking runs before these loops, so the 15 shrubs and 10 jerboas
                    // placed here are not caught by it. Each pick reads EmptyLocations again after
                    // the previous SetTile.
                    for (var i = 0; i < 15; i++)
                        puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.Shrub));
                    for (var i = 0; i < 10; i++)
                        puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.Jerboa, 0));
                },
            };

            /// <summary>
            /// Second desert mission. It adds jerboas to TileTypes, sets the round target to 800,
            /// and teaches two moves: making a jerboa by eating three of one food, then hopping.
            /// </summary>
            public static readonly MissionType TheJerboa = new MissionType
            {
                Name = L._("The Jerboa"),
                SaveID = "ds-2",
                Preview = Helpers.CreateLevelPreview(Sprites.Tiles.Ground.Desert.Tile1, PuzzleTileTypes.Jerboa),
                TileTypes = new PuzzleTileType[]
                {
                    PuzzleTileTypes.Shrub,
                    PuzzleTileTypes.Insect,
                    PuzzleTileTypes.Jerboa,
                },
                ScoreProgression = new[]
                {
                    new ScoreChunk(800, L._("ROUND COMPLETE AT {0}")),
                },
                AllowDeath = false,
                UsesDayNight = true,
                Tutorials = new TutorialInfo[]
                {
                    new TutorialInfo
                    {
                        // The Checker below ends the lesson only when no shrub and no insect is
                        // left anywhere on the board. Both rows must be eaten, not just one.
                        InstructionText = L._("Eat 3 shrubs or 3 insects to create a new jerboa."),
                        InstructionLocation = new Vector2(310, 82),
                        OnInitialize = puzzle =>
                        {
                            // Pins game time to 5, and the two jerboas are then explicitly marked
                            // as not inactive for the time of day so they can act during the
                            // lesson.
                            puzzle.ForceGameTimeForTutorial(5);
                            // Row 2 holds a jerboa followed by three shrubs and row 3 holds a
                            // jerboa followed by three insects. Each row is one complete set of
                            // three foods for one jerboa.
                            puzzle.SetTile(new Index2(2, 2), new PuzzleTile(PuzzleTileTypes.Jerboa));
                            puzzle.SetTile(new Index2(3, 2), new PuzzleTile(PuzzleTileTypes.Shrub));
                            puzzle.SetTile(new Index2(4, 2), new PuzzleTile(PuzzleTileTypes.Shrub));
                            puzzle.SetTile(new Index2(5, 2), new PuzzleTile(PuzzleTileTypes.Shrub));
                            puzzle.SetTile(new Index2(2, 3), new PuzzleTile(PuzzleTileTypes.Jerboa));
                            puzzle.SetTile(new Index2(3, 3), new PuzzleTile(PuzzleTileTypes.Insect));
                            puzzle.SetTile(new Index2(4, 3), new PuzzleTile(PuzzleTileTypes.Insect));
                            puzzle.SetTile(new Index2(5, 3), new PuzzleTile(PuzzleTileTypes.Insect));
                            puzzle.Tiles[new Index2(2, 2)].IsInactiveBecauseOfTimeOfDay = false;
                            puzzle.Tiles[new Index2(2, 3)].IsInactiveBecauseOfTimeOfDay = false;
                            // Tags the four tiles of row 2, columns 2 to 5, with TutorialHackID 0
                            // and those of row 3 with 1. This marks each jerboa and its three
                            // foods as one group. GetTile(...).Value is read right after SetTile
                            // on those squares, so a tile is present at each.
                            for (var x = 2; x <= 5; x++)
                            {
                                puzzle.GetTile(new Index2(x, 2)).Value.TutorialHackID = 0;
                                puzzle.GetTile(new Index2(x, 3)).Value.TutorialHackID = 1;
                            }
                        },
                        Checker = puzzle => !puzzle.GridSquares.Any(locationAndTile => locationAndTile.Item2.HasValue && (locationAndTile.Item2.Value.Type == PuzzleTileTypes.Shrub || locationAndTile.Item2.Value.Type == PuzzleTileTypes.Insect))
                    },
                    new TutorialInfo
                    {
                        InstructionText = L._("Jerboas can hop small distances!\nPress the \"Hop\" button and select a target."),
                        InstructionLocation = new Vector2(310, 407),
                        OnInitialize = puzzle =>
                        {
                            // The jerboa at (1,6) has an empty square at (2,6) between it and the
                            // shrubs at columns 3 to 5. No game time is forced here; the jerboa is
                            // made active directly on the next line.
                            puzzle.SetTile(new Index2(1, 6), new PuzzleTile(PuzzleTileTypes.Jerboa));
                            puzzle.SetTile(new Index2(3, 6), new PuzzleTile(PuzzleTileTypes.Shrub));
                            puzzle.SetTile(new Index2(4, 6), new PuzzleTile(PuzzleTileTypes.Shrub));
                            puzzle.SetTile(new Index2(5, 6), new PuzzleTile(PuzzleTileTypes.Shrub));
                            // TargetRestrictions below limits the selectable squares to the
                            // jerboa's square and the gap at (2,6). The hop has to land in that
                            // gap before the shrubs can be reached.
                            puzzle.Tiles[new Index2(1, 6)].IsInactiveBecauseOfTimeOfDay = false;
                        },
                        Checker = puzzle => !puzzle.GridSquares.Any(locationAndTile => locationAndTile.Item2.HasValue && locationAndTile.Item2.Value.Type == PuzzleTileTypes.Shrub),
                        TargetRestrictions = new []
                        {
                            new Index2(1, 6),
                            new Index2(2, 6),
                        }
                    },
                },
                FactAnimal = PuzzleTileTypes.Jerboa,
                OnInitialize = puzzle =>
                {
                    // Seeds 25 shrubs, then 8 jerboas, then 4 insects, 37 tiles in all. Each goes
                    // to a random square from EmptyLocations read fresh after the previous
                    // placement.
                    for (var i = 0; i < 25; i++)
                    {
                        puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.Shrub));
                    }
                    for (var i = 0; i < 8; i++)
                    {
                        puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.Jerboa));
                    }
                    for (var i = 0; i < 4; i++)
                    {
                        puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.Insect));
                    }
                },
            };

            /// <summary>
            /// Third desert mission. It adds the fennec fox to TileTypes and raises the round
            /// target to 1000, with one tutorial on making a fox from three jerboas.
            /// </summary>
            public static readonly MissionType TheFennecFox = new MissionType
            {
                Name = L._("The Fennec Fox"),
                SaveID = "ds-3",
                Preview = Helpers.CreateLevelPreview(Sprites.Tiles.Ground.Desert.Tile1, PuzzleTileTypes.FennecFox),
                TileTypes = new PuzzleTileType[]
                {
                    PuzzleTileTypes.Shrub,
                    PuzzleTileTypes.Insect,
                    PuzzleTileTypes.Jerboa,
                    PuzzleTileTypes.FennecFox,
                },
                ScoreProgression = new[]
                {
                    new ScoreChunk(1000, L._("ROUND COMPLETE AT {0}")),
                },
                UsesDayNight = true,
                AllowDeath = false,
                Tutorials = new TutorialInfo[]
                {
                    new TutorialInfo
                    {
                        // The Checker below is met when exactly two fennec foxes are on the board,
                        // the placed one plus the one created from the three jerboas. A third fox
                        // would also fail the check.
                        InstructionText = L._("Eat 3 jerboa to create a new fennec fox."),
                        InstructionLocation = new Vector2(310, 82),
                        OnInitialize = puzzle =>
                        {
                            // Game time is pinned to 5 here as in TheJerboa's first lesson. The
                            // fox is placed at (2,2) with three jerboas to its right on the same
                            // row.
                            puzzle.ForceGameTimeForTutorial(5);
                            puzzle.SetTile(new Index2(2, 2), new PuzzleTile(PuzzleTileTypes.FennecFox));
                            puzzle.SetTile(new Index2(3, 2), new PuzzleTile(PuzzleTileTypes.Jerboa));
                            puzzle.SetTile(new Index2(4, 2), new PuzzleTile(PuzzleTileTypes.Jerboa));
                            puzzle.SetTile(new Index2(5, 2), new PuzzleTile(PuzzleTileTypes.Jerboa));
                        },
                        Checker = puzzle => puzzle.GridSquares.Count(locationAndTile => locationAndTile.Item2.HasValue && locationAndTile.Item2.Value.Type == PuzzleTileTypes.FennecFox) == 2
                    },
                },
                FactAnimal = PuzzleTileTypes.FennecFox,
                OnInitialize = puzzle =>
                {
                    // Pins game time to 5 again and clears tutorial hack IDs before any random
                    // tiles are placed.
                    puzzle.ForceGameTimeForTutorial(5);
                    puzzle.ClearTutorialHackIDs();
                    
                    // Seeds 25 shrubs, 10 jerboas, 2 foxes and 4 insects, 41 tiles in all, each on
                    // a random square taken from EmptyLocations at the time of the pick.
                    for (var i = 0; i < 25; i++)
                        puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.Shrub));
                    for (var i = 0; i < 10; i++)
                        puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.Jerboa));
                    for (var i = 0; i < 2; i++)
                        puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.FennecFox));
                    for (var i = 0; i < 4; i++)
                        puzzle.SetTile(puzzle.Random.Choice(puzzle.EmptyLocations), new PuzzleTile(PuzzleTileTypes.Insect));
                },
            };

            /// <summary>
            /// Open desert ecosystem with no tutorial. It allows extinction and returns to the
            /// ecosystem select screen when finished. Four score chunks of 1600 each lead to 6400,
            /// where the round completes. BaseFoodType and BaseFoodQuantity name shrubs and 40, the
            /// same count of shrubs seeded below. BuildFoodweb uses the horizontal desert sprite
            /// when isPortrait is true. It places one button per species plus the sun. The
            /// SCAVENGING label is rotated -90 degrees in landscape and left upright in portrait,
            /// with a different translation for each.
            /// </summary>
            public static readonly MissionType Ecosystem = new MissionType
            {
                Name = L._("Ecosystem"),
                SaveID = "ds-4",
                Preview = Sprites.Menus.LevelIcons.Desert.Scene.Center().Translate(0, -25, 0),
                ReturnToEcosystemSelectWhenComplete = true,
                AllowExtinction = true,
                TileTypes = new PuzzleTileType[]
                {
                    PuzzleTileTypes.Shrub,
                    PuzzleTileTypes.Insect,
                    PuzzleTileTypes.Jerboa,
                    PuzzleTileTypes.FennecFox,
                },
                ScoreProgression = new[]
                {
                    new ScoreChunk(1600, L._("NEXT BLOOM AT {0}")),
                    new ScoreChunk(3200, L._("NEXT BLOOM AT {0}")),
                    new ScoreChunk(4800, L._("NEXT BLOOM AT {0}")),
                    new ScoreChunk(6400, L._("ROUND COMPLETE AT {0}")),
                },
                BaseFoodType = Maybe<PuzzleTileType>.Some(PuzzleTileTypes.Shrub),
                BaseFoodQuantity = 40,
                UsesDayNight = true,
                OnInitialize = puzzle =>
                {
                    // Builds the seeding list in order: 3 fennec foxes, 4 insects, 8 jerboas, 40
                    // shrubs, 55 entries in all. The rarer animals come first and so are placed
                    // while the board has the most free squares.
                    var tiles = new PuzzleTileType[0]
                        .Concat(Enumerable.Repeat(PuzzleTileTypes.FennecFox, 3))
                        .Concat(Enumerable.Repeat(PuzzleTileTypes.Insect, 4))
                        .Concat(Enumerable.Repeat(PuzzleTileTypes.Jerboa, 8))
                        .Concat(Enumerable.Repeat(PuzzleTileTypes.Shrub, 40))
                        .ToArray()
                        ;
                    // Each type gets a random empty square, and its new tile is set there before
                    // its death timer is advanced.
                    foreach(var puzzleTileType in tiles)
                    {
                        // EmptyLocations is read on every pass, so a square filled by an earlier
                        // entry is not chosen again.
                        var location = puzzle.Random.Choice(puzzle.EmptyLocations);
                        var tile = new PuzzleTile(puzzleTileType);
                        // If NextInt(0, 4) returns 2, the loop below calls
                        // AdvanceDeathTimer(false) twice on this tile, so tiles start at different
                        // points of their timers.
                        puzzle.SetTile(location, tile);
                        //  Put off the death timers a bit so they don't all lock at once
                        for (var i = puzzle.Random.NextInt(0, 4); i > 0; i--)
                            tile.AdvanceDeathTimer(false);
                    }
                },
                BuildFoodweb = (onClick, isPortrait) => Scene.Group(
                    isPortrait
                        ? Sprites.UI.FoodWebs.DesertHorizontal
                        : Sprites.UI.FoodWebs.Desert,
                    Theme.FoodwebButton(onClick, PuzzleTileTypes.FennecFox, 134, 71, true, isPortrait),
                    Theme.FoodwebButton(onClick, PuzzleTileTypes.Jerboa, 133, 197, true, isPortrait),
                    Theme.FoodwebButton(onClick, PuzzleTileTypes.Insect, 266, 308, false, isPortrait),
                    Theme.FoodwebButton(onClick, PuzzleTileTypes.Shrub, 127, 319, false, isPortrait),
                    Theme.FoodwebButton(onClick, PuzzleTileTypes.Sun, 129, 435, false, isPortrait),
                    Scene.Text(L._("SCAVENGING"), L.GetFont(FontType.GraphSmall), TextSettings.None, 1024).WithColor(Color4.FromRgbHex(0x670C09)).Scale(0.5f).Center()
                        .Rotate((isPortrait ? 0 : -90).Degrees())
                        .Translate(isPortrait ? new Vector2(320, 297) : new Vector2(297, 167))
                ),
                FactAnimal = PuzzleTileTypes.Shrub,
            };

            /// <summary>
            /// Hard challenge that swaps the fennec fox for the monitor lizard. Its score chunks,
            /// base food and food-web layout are the same as Ecosystem, with the lizard in the top
            /// button slot.
            /// </summary>
            public static readonly MissionType Challenge1 = new MissionType
            {
                Name = L._("Challenge #1"),
                SaveID = "ds-5",
                IsChallenge = ChallengeType.Hard,
                Preview = Helpers.CreateLevelPreview(Sprites.Tiles.Ground.Desert.Tile1, PuzzleTileTypes.MonitorLizard),
                ReturnToEcosystemSelectWhenComplete = true,
                AllowExtinction = true,
                TileTypes = new PuzzleTileType[]
                {
                    PuzzleTileTypes.Shrub,
                    PuzzleTileTypes.Insect,
                    PuzzleTileTypes.Jerboa,
                    PuzzleTileTypes.MonitorLizard,
                },
                ScoreProgression = new[]
                {
                    new ScoreChunk(1600, L._("NEXT BLOOM AT {0}")),
                    new ScoreChunk(3200, L._("NEXT BLOOM AT {0}")),
                    new ScoreChunk(4800, L._("NEXT BLOOM AT {0}")),
                    new ScoreChunk(6400, L._("ROUND COMPLETE AT {0}")),
                },
                BaseFoodType = Maybe<PuzzleTileType>.Some(PuzzleTileTypes.Shrub),
                BaseFoodQuantity = 40,
                FactAnimal = PuzzleTileTypes.MonitorLizard,
                UsesDayNight = true,
                OnInitialize = puzzle =>
                {
                    // Seeding list of 4 monitor lizards, 4 insects, 6 jerboas and 40 shrubs, 54
                    // entries, placed in that order.
                    var tiles = new PuzzleTileType[0]
                        .Concat(Enumerable.Repeat(PuzzleTileTypes.MonitorLizard, 4))
                        .Concat(Enumerable.Repeat(PuzzleTileTypes.Insect, 4))
                        .Concat(Enumerable.Repeat(PuzzleTileTypes.Jerboa, 6))
                        .Concat(Enumerable.Repeat(PuzzleTileTypes.Shrub, 40))
                        .ToArray()
                        ;
                    // Same placement and staggering as in Ecosystem: a random empty square per
                    // entry, then 0 or more AdvanceDeathTimer(false) calls on the new tile.
                    foreach(var puzzleTileType in tiles)
                    {
                        // EmptyLocations is read again each pass, after the previous SetTile.
                        var location = puzzle.Random.Choice(puzzle.EmptyLocations);
                        var tile = new PuzzleTile(puzzleTileType);
                        puzzle.SetTile(location, tile);
                        //  Put off the death timers a bit so they don't all lock at once
                        for (var i = puzzle.Random.NextInt(0, 4); i > 0; i--)
                            tile.AdvanceDeathTimer(false);
                    }
                },
                BuildFoodweb = (onClick, isPortrait) => Scene.Group(
                    isPortrait
                        ? Sprites.UI.FoodWebs.DesertHorizontal
                        : Sprites.UI.FoodWebs.Desert,
                    Theme.FoodwebButton(onClick, PuzzleTileTypes.MonitorLizard, 134, 71, true, isPortrait),
                    Theme.FoodwebButton(onClick, PuzzleTileTypes.Jerboa, 133, 197, true, isPortrait),
                    Theme.FoodwebButton(onClick, PuzzleTileTypes.Insect, 266, 308, false, isPortrait),
                    Theme.FoodwebButton(onClick, PuzzleTileTypes.Shrub, 127, 319, false, isPortrait),
                    Theme.FoodwebButton(onClick, PuzzleTileTypes.Sun, 129, 435, false, isPortrait),
                    Scene.Text(L._("SCAVENGING"), L.GetFont(FontType.GraphSmall), TextSettings.None, 1024).WithColor(Color4.FromRgbHex(0x670C09)).Scale(0.5f).Center()
                        .Rotate((isPortrait ? 0 : -90).Degrees())
                        .Translate(isPortrait ? new Vector2(320, 297) : new Vector2(297, 167))
                ),
            };

            /// <summary>
            /// Normal challenge built on sand cats and hoopoe larks instead of foxes and jerboas.
            /// It keeps the same four 1600-point chunks and 40 base shrubs. In its food web the
            /// lark button sits at y 187 rather than the jerboa's 197.
            /// </summary>
            public static readonly MissionType Challenge2 = new MissionType
            {
                Name = L._("Challenge #2"),
                SaveID = "ds-6",
                IsChallenge = ChallengeType.Normal,
                Preview = Helpers.CreateLevelPreview(Sprites.Tiles.Ground.Desert.Tile1, PuzzleTileTypes.SandCat),
                ReturnToEcosystemSelectWhenComplete = true,
                AllowExtinction = true,
                TileTypes = new PuzzleTileType[]
                {
                    PuzzleTileTypes.Shrub,
                    PuzzleTileTypes.Insect,
                    PuzzleTileTypes.HoopoeLark,
                    PuzzleTileTypes.SandCat,
                },
                ScoreProgression = new[]
                {
                    new ScoreChunk(1600, L._("NEXT BLOOM AT {0}")),
                    new ScoreChunk(3200, L._("NEXT BLOOM AT {0}")),
                    new ScoreChunk(4800, L._("NEXT BLOOM AT {0}")),
                    new ScoreChunk(6400, L._("ROUND COMPLETE AT {0}")),
                },
                BaseFoodType = Maybe<PuzzleTileType>.Some(PuzzleTileTypes.Shrub),
                BaseFoodQuantity = 40,
                FactAnimal = PuzzleTileTypes.SandCat,
                UsesDayNight = true,
                OnInitialize = puzzle =>
                {
                    // Seeding list of 2 sand cats, 4 insects, 4 hoopoe larks and 40 shrubs, 50
                    // entries, placed in that order.
                    var tiles = new PuzzleTileType[0]
                        .Concat(Enumerable.Repeat(PuzzleTileTypes.SandCat, 2))
                        .Concat(Enumerable.Repeat(PuzzleTileTypes.Insect, 4))
                        .Concat(Enumerable.Repeat(PuzzleTileTypes.HoopoeLark, 4))
                        .Concat(Enumerable.Repeat(PuzzleTileTypes.Shrub, 40))
                        .ToArray()
                        ;
                    // Same loop as the other seeded missions: each entry picks a random empty
                    // square and the new tile's death timer is advanced a random number of times.
                    foreach(var puzzleTileType in tiles)
                    {
                        // EmptyLocations is read again for every entry, so earlier placements are
                        // excluded.
                        var location = puzzle.Random.Choice(puzzle.EmptyLocations);
                        var tile = new PuzzleTile(puzzleTileType);
                        puzzle.SetTile(location, tile);
                        //  Put off the death timers a bit so they don't all lock at once
                        for (var i = puzzle.Random.NextInt(0, 4); i > 0; i--)
                            tile.AdvanceDeathTimer(false);
                    }
                },
                BuildFoodweb = (onClick, isPortrait) => Scene.Group(
                    isPortrait
                        ? Sprites.UI.FoodWebs.DesertHorizontal
                        : Sprites.UI.FoodWebs.Desert,
                    Theme.FoodwebButton(onClick, PuzzleTileTypes.SandCat, 134, 71, true, isPortrait),
                    Theme.FoodwebButton(onClick, PuzzleTileTypes.HoopoeLark, 133, 187, true, isPortrait),
                    Theme.FoodwebButton(onClick, PuzzleTileTypes.Insect, 266, 308, false, isPortrait),
                    Theme.FoodwebButton(onClick, PuzzleTileTypes.Shrub, 127, 319, false, isPortrait),
                    Theme.FoodwebButton(onClick, PuzzleTileTypes.Sun, 129, 435, false, isPortrait),
                    Scene.Text(L._("SCAVENGING"), L.GetFont(FontType.GraphSmall), TextSettings.None, 1024).WithColor(Color4.FromRgbHex(0x670C09)).Scale(0.5f).Center()
                        .Rotate((isPortrait ? 0 : -90).Degrees())
                        .Translate(isPortrait ? new Vector2(320, 297) : new Vector2(297, 167))
                ),
            };
        }
    }
}
