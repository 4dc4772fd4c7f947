/*
 * Runs one mission of a tile-matching ecosystem puzzle as a program state. The constructor builds
 * the population graph, the score and grid widgets and one organism widget per tile type, then
 * starts either the first tutorial step or the mission itself. Each frame, Update advances the
 * timers, the night intensity, the extinction flags, the win and lose countdowns, the step-by-step
 * ability script, tutorial progress and the forced no-move turns, and returns the command that
 * keeps or leaves this state. The grid widget reports each match through OnMatchMade, which
 * advances the turn, awards points and rechecks for an available move. BuildScene composes a
 * landscape or portrait scene, including a fact card that flies in and leaves on a touch, while
 * the IPuzzle and IPuzzleState members let mission, tile and ability code read and change the
 * board.
 */
using Impeller;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Game
{
    public sealed class PuzzleState : IProgramState, IPuzzle, IPuzzleState
    {
        /// <summary>
        /// Seconds between detecting a win and returning the transition to the win screen; grid
        /// input is blocked for the whole wait.
        /// </summary>
        private const double DelayUntilWinTransition = 1.5;
        /// <summary>
        /// Seconds between starting the lose countdown and returning the transition to the lose
        /// screen.
        /// </summary>
        private const double DelayUntilLoseTransition = 2;
        /// <summary>
        /// Length in seconds of the background crossfade; TransitionProgress divides the time since
        /// StartTransition by this value.
        /// </summary>
        public const double TransitionFadeTime = 1;
        public static readonly Color4 FlashColor = new Color4(0.5f, 0.5f, 0.5f, 1.0f);
        public const double FlashStartDelay = 10.0;
        public const double FlashSpeed = 0.75;
        /// <summary>
        /// One widget per entry of mission.TileTypes, filled in the constructor; indexing with any
        /// other tile type throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<PuzzleTileType, OrganismWidget> organismWidgets = new Dictionary<PuzzleTileType, OrganismWidget>();
        private readonly MissionType mission;
        /// <summary>
        /// Sampled every frame at bloomAnimationTimer; PlayBloomAnimation resets that timer to
        /// replay the animation from its start.
        /// </summary>
        private readonly ZIAnim bloomAnimation = Sprites.Backgrounds.Bloom.Create(null);
        private readonly MainScoreWidget scoreWidget;
        private readonly PuzzleGridWidget puzzleGridWidget;
        private readonly PuzzleGraph graphData;
        private LogicalResolution resolution;
        private int turnCount;
        /// <summary>
        /// Tiles per type taken off the board by MigrateOut and waiting for MigrateIn;
        /// GetMigrationCount reads a missing entry as zero, and the extinction check counts waiting
        /// migrants as still alive.
        /// </summary>
        private Dictionary<PuzzleTileType, int> migrationDict; //for speciation
        /// <summary>
        /// Base depth offset; layers are stacked by using multiples and fractions of it (the fact
        /// card at four times, its text at half, the background half slightly below).
        /// </summary>
        private float zValue = -0.1f;
        private bool disableDayNightForTutorial;
        /// <summary>
        /// Set by the exit button or a back press; the next Update logs a quit and moves to level
        /// select.
        /// </summary>
        private bool transitionToPauseScreen;
        /// <summary>
        /// Set on the first game-timer advance outside a tutorial, after which the normal
        /// instructions panel is no longer drawn.
        /// </summary>
        private bool clearInstructions;

        /// <summary>
        /// Running ability script: each MoveNext yields the next query, either a delay or a query
        /// the player answers on the grid. Nothing means no ability is active.
        /// </summary>
        private Maybe<IEnumerator<PuzzleQuery>> selectedAbility = Maybe.Nothing;
        /// <summary>
        /// Gives back the charge taken when the ability was selected; set and cleared together with
        /// selectedAbility, so it always has a value while a script runs.
        /// </summary>
        private Maybe<Action> refundAbility = Maybe.Nothing;
        /// <summary>
        /// Run once when the script has no more queries; it recomputes the context abilities.
        /// </summary>
        private Maybe<Action> completeAbility = Maybe.Nothing;
        /// <summary>
        /// Index into mission.Tutorials of the active step; Nothing means normal play, which turns
        /// on the game-timer hooks, the no-move handling and the normal instructions.
        /// </summary>
        private Maybe<int> currentTutorial = Maybe.Nothing;

        /// <summary>
        /// Delay used for the next forced turn when no move exists; it shrinks by 15 percent after
        /// each forced turn, down to a floor of 0.25 seconds.
        /// </summary>
        private double nextDelayAfterNoMoveFound = 0.7;
        /// <summary>
        /// Countdown to the next forced turn; a positive value means one is pending.
        /// </summary>
        private double delayAfterNoMoveFound;
        /// <summary>
        /// Set when no move exists and IsGameFinished holds; Update turns it into the lose
        /// countdown.
        /// </summary>
        private bool missionLost;

        /// <summary>
        /// Seconds accumulated by Update; serves as the clock for the background transition and for
        /// ability-script delays.
        /// </summary>
        private double lastUpdateTime;
        /// <summary>
        /// Grows exactly like lastUpdateTime, but is only read for the level-time metric.
        /// </summary>
        private double totalRunningTime;
        private Maybe<double> delayUntilWinning = Maybe.Nothing;
        private Maybe<double> delayUntilLosing = Maybe.Nothing;
        /// <summary>
        /// Clock value before which the ability script may neither advance nor be cancelled; a
        /// DelayScriptQuery pushes it forward.
        /// </summary>
        private double nextAbilityScriptAdvanceTime;
        /// <summary>
        /// Starts well above zero; PlayBloomAnimation sets it to 0 to play the animation from the
        /// beginning.
        /// </summary>
        private double bloomAnimationTimer = 100.0f;
        /// <summary>
        /// Starts at -10 so that at clock 0 the raw progress (0 - -10) / 1 = 10 clamps to 1, and
        /// TransitionProgress reads 0 while transitionToSecondary is false.
        /// </summary>
        private double transitionStartTime = -10.0f;
        private bool transitionToSecondary;

        /// <summary>
        /// Seconds since the fact card began flying in; it stops growing once the flyout starts.
        /// </summary>
        private double flyinAnimationTimer;
        /// <summary>
        /// While true, BuildScene adds the fact card layer and its touch handler; the first touch
        /// clears it, and Update clears it again when the flyout ends.
        /// </summary>
        public bool displayFactCard = true;
        public bool canDismissFactCard = true;
        private static readonly float FactCardAnimationDuration = 0.75f;
        private readonly IAnimatable<Transform2> factCardFlyinAnimation = FactCardFlyinAnimation.Create(null);
        private readonly IAnimatable<Transform2> factCardFlyoutAnimation = FactCardFlyoutAnimation.Create(null);
        private readonly IAnimatable<Transform2> reverseFactCardFlyinAnimation = ReverseFactCardFlyinAnimation.Create(null);
        /// <summary>
        /// Nothing until the card is dismissed after it has fully flown in; after that it counts
        /// seconds of flyout.
        /// </summary>
        private Maybe<double> flyoutAnimationTimer = Maybe.Nothing;

        /// <summary>
        /// Backing field that Update eases toward NightEffectIntensity; the setter mirrors it into
        /// the grid widget.
        /// </summary>
        private float _actualNightEffectIntensity;
        /// <summary>
        /// Order matters here: the tutorial step or the mission initializes the board first, then
        /// context abilities and the graph's first turn update are computed from that board, and
        /// only then are the level start logged and progress saved.
        /// </summary>
        public PuzzleState(MissionType mission)
        {
            this.mission = mission;
            this.graphData = new PuzzleGraph(mission.Ecosystem);
            this.scoreWidget = new MainScoreWidget(mission.ScoreProgression);
            this.puzzleGridWidget = new PuzzleGridWidget(mission, this.OnMatchMade, mission.HasTutorial);

            // Shared generator used by Bloom, WinterBloom and MigrateIn to pick empty squares, and
            // exposed for ability and mission code.
            this.Random = new RandomGenerator();
            this.migrationDict = new Dictionary<PuzzleTileType, int>();

            foreach (PuzzleTileType tileType in this.mission.TileTypes)
            {
                // Each widget calls back into SelectAbility when pressed and gets a predicate
                // reporting whether an ability script is running.
                this.organismWidgets[tileType] = new OrganismWidget(
                    tileType,
                    this.SelectAbility,
                    () => this.selectedAbility.HasValue,
                    mission.IsChallenge);
            }

            if (this.mission.Tutorials.Length > 0)
            {
                this.currentTutorial = 0;  // flag as currently in a tutorial by setting the value.
                this.mission.Tutorials[this.currentTutorial.Value].OnInitialize(this);
            }
            else
            {
                // Without tutorials the mission's own setup runs now; with tutorials it runs in
                // Update once the last step's checker passes.
                this.mission.OnInitialize(this);
            }

            // Sets the starting use counts of uncharged abilities for the board just set up.
            this.UpdateContextAbilities();

            this.graphData.AdvanceTurnAndUpdatePopulations(this);

            Gsl.LogBoundaryEvent("levelStart", "start", "level", this.mission.SaveID);
            PersistenceManager.Save();

            UnityEngine.Debug.Log("mission.Name " + mission.Name);

            MusicManager.PlayThemeMusic = false;

            if (this.mission.UsesDayNight)
            {
                // Assigning the property to itself runs the setter, which pushes the day or night
                // state of turn 0 to the grid widget.
                this.TurnCount = this.TurnCount;
            }

            // The scene starts fully lit whatever the turn; Update then eases toward the target at
            // one unit per second.
            this.ActualNightEffectIntensity = 0f;
        }

        /// <summary>
        /// Turns run in a cycle of ten, and the setter keeps the grid's time of day in step with
        /// every change.
        /// </summary>
        public int TurnCount
        {
            get { return this.turnCount; }
            private set
            {
                this.turnCount = value;

                if (this.mission.UsesDayNight)
                {
                    // Turns 0 to 4 of each ten are day and 5 to 9 night; for example turn 14 gives
                    // 4 (day) and turn 15 gives 5 (night).
                    bool isDay = this.turnCount % 10 <= 4;
                    this.puzzleGridWidget.UpdateTimeofDay(isDay);
                }
            }
        }

        /// <summary>
        /// Target darkness for the current turn: none for most of the day, 0.2 on the last day
        /// turn, full night on turns 5 to 8 of the cycle, and 0.8 on turn 9 before day returns. A
        /// negative turn forced by ForceGameTimeForTutorial gives a negative remainder and falls to
        /// the default of 0.
        /// </summary>
        public float NightEffectIntensity
        {
            get
            {
                if (!this.mission.UsesDayNight)
                {
                    return 0f;
                }

                switch (this.turnCount % 10)
                {
                    case 0: return 0f;
                    case 1: return 0f;
                    case 2: return 0f;
                    case 3: return 0f;
                    case 4: return 0.20f;
                    case 5: return 1.00f;
                    case 6: return 1.00f;
                    case 7: return 1.00f;
                    case 8: return 1.00f;
                    case 9: return 0.80f;
                    default: return 0f;
                }
            }
        }

        public IScoreTracker ScoreTracker
        {
            get { return this.scoreWidget; }
        }

        public int BaseGrass { get; private set; }

        /// <summary>
        /// The grid widget receives the same value so that tiles darken together with the
        /// background.
        /// </summary>
        public float ActualNightEffectIntensity
        {
            get { return this._actualNightEffectIntensity; }
            set
            {
                this._actualNightEffectIntensity = value;
                this.puzzleGridWidget.ActualNightEffectIntensity = value;
            }
        }

        public RandomGenerator Random { get; private set; }

        /// <summary>
        /// Replaced by every BuildScene call; the final scene wraps it in a dynamic night effect so
        /// the intensity is re-read each frame.
        /// </summary>
        public Scene Background { get; private set; }

        /// <summary>
        /// Replaced by every BuildScene call; it sits outside the night effect, so UI elements
        /// never darken.
        /// </summary>
        public Scene Foreground { get; private set; }

        ReadOnlyDictionary<Index2, PuzzleTile> IPuzzleState.Tiles
        {
            get { return this.puzzleGridWidget.Tiles; }
        }

        /// <summary>
        /// One pair per square in GameGlobal.AllGridSquares, with Nothing for an empty square, so
        /// callers see every square and not just the occupied ones.
        /// </summary>
        IEnumerable<Tuple<Index2, Maybe<PuzzleTile>>> IPuzzleState.GridSquares
        {
            get { return GameGlobal.AllGridSquares.Select(square => Tuple.Create(square, this.puzzleGridWidget.Tiles.Get(square))); }
        }

        IEnumerable<Index2> IPuzzleState.EmptyLocations
        {
            get { return this.puzzleGridWidget.EmptyLocations; }
        }

        IEnumerable<Tuple<Index2, Maybe<PuzzleTile>>> IPuzzleState.GetAdjacentTiles(Index2 location)
        {
            return GetAdjacentTilesHelper(this, location);
        }

        IEnumerable<Tuple<Index2, Maybe<PuzzleTile>>> IPuzzleState.GetAdjacentTiles(Index2 location, int distance)
        {
            return GetAdjacentTilesHelper(this, location, distance);
        }

        /// <summary>
        /// Pairs each tile type with the uses its widget currently shows.
        /// </summary>
        IEnumerable<KeyValuePair<PuzzleTileType, int>> IPuzzleState.AbilityUses
        {
            get
            {
                return this.organismWidgets.Select(kvp => new KeyValuePair<PuzzleTileType, int>(kvp.Key, kvp.Value.AbilityUsesRemaining));
            }
        }

        /// <summary>
        /// True only when 0 &lt;= I &lt; GridCount.I and 0 &lt;= J &lt; GridCount.J.
        /// </summary>
        internal static bool IsValidLocation(Index2 location)
        {
            return location.I >= 0 &&
                location.J >= 0 &&
                location.I < GameGlobal.GridCount.I &&
                location.J < GameGlobal.GridCount.J;
        }

        /// <summary>
        /// The eight neighbours of a square with off-grid ones dropped, so a corner yields three
        /// pairs and an edge square five.
        /// </summary>
        internal static IEnumerable<Tuple<Index2, Maybe<PuzzleTile>>> GetAdjacentTilesHelper(IPuzzleState puzzle, Index2 location)
        {
            return DirectionExtensions.EightDirections
                .ZSelect(dir => location + dir.ToIndex2())
                .ZWhere(IsValidLocation)
                .ZSelect(loc => Tuple.Create(loc, puzzle.Tiles.Get(loc)));
        }

        /// <summary>
        /// Every square in a box of side 2 * distance + 1 centred on the location, the location
        /// itself included. Distance 1 gives nine offsets, of which four stay at a corner; distance
        /// 0 yields only the location.
        /// </summary>
        internal static IEnumerable<Tuple<Index2, Maybe<PuzzleTile>>> GetAdjacentTilesHelper(IPuzzleState puzzle, Index2 location, int distance)
        {
            List<Index2> offsets = new List<Index2>();

            for (int i = 0; i < (1 + (distance * 2)); i++)
            {
                for (int j = 0; j < (1 + (distance * 2)); j++)
                {
                    offsets.Add(new Index2(i - distance, j - distance));
                }
            }

            return offsets
                .ZSelect(offset => location + offset)
                .ZWhere(IsValidLocation)
                .ZSelect(loc => Tuple.Create(loc, puzzle.Tiles.Get(loc)));
        }

        /// <summary>
        /// Progress of the background crossfade, clamped to 0..1 and reversed when fading back. For
        /// example, 0.4 seconds after StartTransition(true) it reads 0.4, and after
        /// StartTransition(false) it reads 0.6.
        /// </summary>
        public float TransitionProgress
        {
            get
            {
                float rawT = Utility.Clamp(0, 1, (float)((this.lastUpdateTime - this.transitionStartTime) / TransitionFadeTime));
                return this.transitionToSecondary ? rawT : 1.0f - rawT;
            }
        }

        /// <summary>
        /// Works as a toggle. While a script runs, any ability button cancels it, but only after a
        /// pending script delay has passed. Otherwise a script starts only when no match selection
        /// is in progress, the type has a use left and it has an ability.
        /// </summary>
        private void SelectAbility(PuzzleTileType tileType)
        {
            if (this.selectedAbility.HasValue)
            {
                if (this.nextAbilityScriptAdvanceTime <= this.lastUpdateTime)
                {
                    this.OnAbilityCancel();
                }
            }
            else if (!this.puzzleGridWidget.MatchSelectionInProgress &&
                this.organismWidgets[tileType].AbilityUsesRemaining > 0 &&
                tileType.Ability.HasValue)
            {
                // The ability factory receives this puzzle and returns its queries lazily; nothing
                // runs until Update calls MoveNext.
                this.selectedAbility = Maybe.Just(tileType.Ability.Value(this).GetEnumerator());
                // The charge is spent at once and given back through refundAbility if the player
                // cancels.
                this.organismWidgets[tileType].AbilityUsesRemaining--;
                // The closure captures tileType, so the refund goes to the same widget the charge
                // came from.
                this.refundAbility = new Action(() => { this.organismWidgets[tileType].AbilityUsesRemaining++; });
                this.completeAbility = new Action(() => { this.UpdateContextAbilities(); });
            }
        }

        /// <summary>
        /// Cancelling closes the grid's open query, drops the script, returns its charge and clears
        /// both callbacks; the completion callback does not run.
        /// </summary>
        private void OnAbilityCancel()
        {
            this.puzzleGridWidget.OnQueryCancel();
            this.selectedAbility = Maybe.Nothing;
            this.completeAbility = Maybe.Nothing;
            this.refundAbility.Value();
            this.refundAbility = Maybe.Nothing;
        }

        private void OnAbilityDone()
        {
            this.puzzleGridWidget.OnQueryDone();
        }

        /// <summary>
        /// The score changes first, then the ecosystem and the mission get their point hooks, in
        /// that order, and the context abilities are recomputed for the resulting board.
        /// </summary>
        public void AwardPoints(int points, PuzzleTileType typeCausedBy)
        {
            this.scoreWidget.Score += points;
            this.mission.Ecosystem.OnPointsGained(this, typeCausedBy, points);
            this.mission.OnPointsGained(this, typeCausedBy, points);

            this.UpdateContextAbilities();
        }

        /// <summary>
        /// The tile type's own match handler runs before the turn advance and the points, and
        /// CheckForNoMoves comes last so it sees the board after all of them.
        /// </summary>
        private void OnMatchMade(PuzzleTileType tileType, PuzzleTileType[] tileTypesEaten)
        {
            tileType.OnMatchMade(this, tileTypesEaten);
            this.AdvanceOneTurn(tileType);
            this.AwardPoints(tileType.ComboPointValue, tileType);

            this.CheckForNoMoves();
        }

        public void ForceUpdateContextAbilitiesForTutorial()
        {
            this.UpdateContextAbilities();
        }

        /// <summary>
        /// Only types that have an ability and a maximum charge of 0 are touched; charged abilities
        /// grow only through AdjustAbilityUses. An uncharged ability gets 1 use, or 1 or 0
        /// depending on AbilityIsValidMove when it may only be enabled while valid.
        /// </summary>
        private void UpdateContextAbilities()
        {
            foreach (KeyValuePair<PuzzleTileType, OrganismWidget> kvp in this.organismWidgets)
            {
                if (kvp.Key.Ability.HasValue)
                {
                    if (kvp.Key.AbilityMaxCharges == 0)
                    {
                        if (kvp.Key.OnlyEnableAbilityButtonWhenValid)
                        {
                            // A null restriction list means no restriction, while an empty array
                            // during a tutorial step allows no target, so the button is disabled.
                            if (this.currentTutorial.HasValue && 
                                this.mission.Tutorials[this.currentTutorial.Value].TargetRestrictions != null &&
                                this.mission.Tutorials[this.currentTutorial.Value].TargetRestrictions.Length == 0)
                            {

                                kvp.Value.AbilityUsesRemaining = 0;
                            }
                            else
                            {
                                kvp.Value.AbilityUsesRemaining = kvp.Key.AbilityIsValidMove(this) ? 1 : 0;
                            }
                        }
                        else
                        {
                            kvp.Value.AbilityUsesRemaining = 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the old hint, then asks MoveChecker for one available move and flashes either
        /// that square or that ability button. With no move and outside a tutorial, it either ends
        /// the mission or starts the forced-turn countdown. BuildScene also calls it, so a board
        /// can be judged before any match.
        /// </summary>
        private void CheckForNoMoves()
        {
            this.puzzleGridWidget.SquareToFlash = Maybe.Nothing;

            Utility.ForEach(this.organismWidgets, kvp =>
            {
                kvp.Value.FlashButton = false;
            });

            // Holds either a grid square to match or a tile type whose ability is usable.
            Maybe<Union2<Index2, PuzzleTileType>> availableMove = MoveChecker.GetAvailableMove(this);

            if (availableMove.HasValue)
            {
                availableMove.Value.Match(
                    square => { this.puzzleGridWidget.SquareToFlash = square; },
                    tileType => { this.organismWidgets[tileType].FlashButton = true; });
            }
            else
            {
                if (!this.currentTutorial.HasValue)
                {
                    if (this.IsGameFinished())
                    {
                        this.missionLost = true;
                    }
                    else
                    {
                        // Uses the current delay, which gets shorter after each forced turn.
                        this.delayAfterNoMoveFound = this.nextDelayAfterNoMoveFound;
                        this.puzzleGridWidget.NoPossibleMoves = true;
                    }
                }
            }
        }

        /// <summary>
        /// Nothing always advances the turn, while a matched type advances it only when
        /// MatchAdvancesGameTimer is set. The ecosystem and mission timer hooks run only outside
        /// tutorials, and death timers move only when the mission allows death, but the graph is
        /// updated on every advance.
        /// </summary>
        private void AdvanceOneTurn(Maybe<PuzzleTileType> tileType)
        {
            if (!tileType.HasValue || tileType.Value.MatchAdvancesGameTimer) {
                this.TurnCount++;

                if (!this.currentTutorial.HasValue) {
                    // On turn start
                    this.mission.Ecosystem.OnAdvanceGameTimer(this);
                    this.mission.OnAdvanceGameTimer(this);

                    // The first timer advance of normal play hides the normal instructions panel.
                    this.clearInstructions = true;
                }

                if (this.mission.AllowDeath) {
                    this.puzzleGridWidget.AdvanceDeathTimers(false);
                    this.puzzleGridWidget.SetEggTimer(0.5f);
                }

                this.graphData.AdvanceTurnAndUpdatePopulations(this);
            }
        }

        /// <summary>
        /// Forced turn used while no move exists: it moves death timers and the graph but not
        /// TurnCount, so day and night stay put and no timer hooks run.
        /// </summary>
        private void AdvanceOneTurnForDeathSpiral()
        {
            this.puzzleGridWidget.AdvanceDeathTimers(true);
            this.graphData.AdvanceTurnAndUpdatePopulations(this);
        }

        /// <summary>
        /// Finished means no tile is left whose type has a death timer, that is still alive and
        /// that will not hatch into something else; an empty board counts as finished.
        /// </summary>
        private bool IsGameFinished()
        {
            return !this.puzzleGridWidget.Tiles.Any(kvp => kvp.Value.Type.DeathTimer.HasValue && !kvp.Value.IsDead && !kvp.Value.HatchesInto.HasValue);
        }

        /// <summary>
        /// Goes through the setter so the grid's time of day follows the forced turn.
        /// </summary>
        public void ForceGameTimeForTutorial(int time)
        {
            this.TurnCount = time;
        }

        void IPuzzle.SetTile(Index2 location, Maybe<PuzzleTile> tile)
        {
            this.puzzleGridWidget.SetTile(location, tile);
        }

        Maybe<PuzzleTile> IPuzzle.GetTile(Index2 location)
        {
            return this.puzzleGridWidget.Tiles.Get(location);
        }

        /// <summary>
        /// Does nothing when the mission has no base food type.
        /// </summary>
        void IPuzzle.SpawnBaseFood(Index2 location)
        {
            if (!this.mission.BaseFoodType.HasValue)
            {
                return;
            }

            this.puzzleGridWidget.SetTile(location, new PuzzleTile(this.mission.BaseFoodType.Value));
        }

        /// <summary>
        /// Returns false, and places nothing, when the mission has no winter base food type.
        /// </summary>
        bool IPuzzle.SpawnWinterBaseFood(Index2 location)
        {
            if (!this.mission.WinterBaseFoodType.HasValue)
            {
                return false;
            }

            this.puzzleGridWidget.SetTile(location, new PuzzleTile(this.mission.WinterBaseFoodType.Value));

            return true;
        }

        /// <summary>
        /// Tops base food up to BaseFoodQuantity, counting tiles already on the board. For example,
        /// with a quantity of 8, 5 on the board and 2 empty squares, 2 are added. The animation and
        /// sound play even when nothing is added.
        /// </summary>
        void IPuzzle.Bloom()
        {
            if (!this.mission.BaseFoodType.HasValue)
            {
                return;
            }

            IPuzzle s = this;
            s.PlayBloomAnimation();
            Sounds.Bloom.Play(default(Vector3));
            int existingCountOnBoard = s.GridSquares.Where(locationAndTile => locationAndTile.Item2.HasValue)
                .Where(locationAndTile => locationAndTile.Item2.Value.Type == this.mission.BaseFoodType.Value)
                .Count();

            // EmptyLocations is read again on each pass because every SetTile fills one square,
            // and the loop stops early once the board is full.
            for (int i = existingCountOnBoard; i < this.mission.BaseFoodQuantity && s.EmptyLocations.Any(); i++)
            {
                Index2 location = s.Random.Choice(s.EmptyLocations);
                s.SetTile(location, new PuzzleTile(this.mission.BaseFoodType.Value));
            }
        }

        /// <summary>
        /// Same top-up with the winter type, still limited by BaseFoodQuantity and counting only
        /// winter tiles already present.
        /// </summary>
        bool IPuzzle.WinterBloom()
        {
            if (!this.mission.WinterBaseFoodType.HasValue)
            {
                return false;
            }

            IPuzzle s = this;
            s.PlayBloomAnimation();
            Sounds.Bloom.Play(default(Vector3));
            int existingCountOnBoard = s.GridSquares.Where(locationAndTile => locationAndTile.Item2.HasValue)
                .Where(locationAndTile => locationAndTile.Item2.Value.Type == this.mission.WinterBaseFoodType.Value)
                .Count();

            for (int i = existingCountOnBoard; i < this.mission.BaseFoodQuantity && s.EmptyLocations.Any(); i++)
            {
                Index2 location = s.Random.Choice(s.EmptyLocations);
                s.SetTile(location, new PuzzleTile(this.mission.WinterBaseFoodType.Value));
            }

            return true;
        }

        /// <summary>
        /// Missing entries read as zero.
        /// </summary>
        int IPuzzle.GetMigrationCount(PuzzleTileType tileType)
        {
            Maybe<int> migrationCount = this.migrationDict.Get(tileType);

            if (migrationCount.HasValue)
            {
                return migrationCount.Value;
            }

            return 0;
        }

        void IPuzzle.SetMigrationCount(PuzzleTileType tileType, int count)
        {
            this.migrationDict[tileType] = count;
        }

        void IPuzzle.MigrateOut(PuzzleTileType tileType)
        {
            IPuzzle sthis = this; // just make this easier
            this.migrationDict[tileType] = sthis.GridSquares.Where(locationAndTile => locationAndTile.Item2.HasValue)
                .Where(locationAndTile => locationAndTile.Item2.Value.Type == tileType)
                .Count();

            // Copied into a list first so that SetTile can change the grid while the loop runs.
            var tilesToMove = new List<KeyValuePair<Index2, PuzzleTile>>(sthis.Tiles.Where(x => x.Value.Type == tileType));
            foreach (KeyValuePair<Index2, PuzzleTile> tileInfo in tilesToMove)
            {
                float moveTime;
                PuzzleLayerItem<IAnimatable<Impeller.Scene>> anim = tileInfo.Value.BuildMigrationAnimation(
                    tileInfo.Key,
                    tileInfo.Key + new Index2(10, 0),
                    out moveTime);
                // The animation's move time blocks input for that long.
                sthis.ScheduleAnimation(anim, moveTime);
                sthis.SetTile(tileInfo.Key, Maybe.Nothing);
            }
        }

        /// <summary>
        /// Takes the stored count when an entry exists, even when it is 0, and resets it to 0; only
        /// types with no entry use fallbackAmount. New tiles are placed on random empty squares and
        /// animated in from ten columns along I.
        /// </summary>
        void IPuzzle.MigrateIn(PuzzleTileType tileType, int fallbackAmount)
        {
            IPuzzle sthis = this; // just make this easier
            int migrationCount = fallbackAmount;

            if (this.migrationDict.Get(tileType).HasValue)
            {
                migrationCount = this.migrationDict.Get(tileType).Value;
                this.migrationDict[tileType] = 0;
            }

            var indexMoveTo = new List<Index2>();

            // No square is picked once the board has no empty square, so fewer tiles than the
            // count can arrive.
            for (int i = 0; i < migrationCount; i++)
            {
                if (sthis.EmptyLocations.Any())
                {
                    Index2 location = sthis.Random.Choice(sthis.EmptyLocations);
                    indexMoveTo.Add(location);
                }
            }

            foreach (Index2 index2 in indexMoveTo)
            {
                PuzzleTile newTile = new PuzzleTile(tileType);
                // The tile is set before its animation is scheduled, so the board already holds it
                // while it visibly travels in.
                sthis.SetTile(index2, newTile);
                float moveTime;
                PuzzleLayerItem<IAnimatable<Impeller.Scene>> anim = newTile.BuildMigrationAnimation(
                    index2 + new Index2(10, 0),
                    index2,
                    out moveTime);
                sthis.ScheduleAnimation(anim, moveTime);
            }
        }

        /// <summary>
        /// Clears TutorialHackID on every tile currently on the grid.
        /// </summary>
        void IPuzzle.ClearTutorialHackIDs()
        {
            foreach (KeyValuePair<Index2, PuzzleTile> kvp in this.puzzleGridWidget.Tiles)
            {
                kvp.Value.TutorialHackID = Maybe.Nothing;
            }
        }

        /// <summary>
        /// Adds progress only while uses are below the maximum, and turns each full
        /// AbilityProgressUnits into one use. For example, with 3 units and progress 2, an
        /// adjustment of 5 gives 7, then 4 and 1, adding 2 uses. The loop itself does not compare
        /// against the maximum.
        /// </summary>
        void IPuzzle.AdjustAbilityUses(PuzzleTileType tileType, int adjustment)
        {
            if (this.organismWidgets[tileType].AbilityUsesRemaining < tileType.AbilityMaxCharges)
            {
                this.organismWidgets[tileType].AbilityPartialProgress += adjustment;

                while (this.organismWidgets[tileType].AbilityPartialProgress >= tileType.AbilityProgressUnits)
                {
                    this.organismWidgets[tileType].AbilityPartialProgress -= tileType.AbilityProgressUnits;
                    this.organismWidgets[tileType].AbilityUsesRemaining++;
                }
            }
        }

        /// <summary>
        /// Starts the background crossfade from the current clock; TransitionProgress ramps over
        /// TransitionFadeTime in the chosen direction.
        /// </summary>
        public void StartTransition(bool toSecondary)
        {
            this.transitionStartTime = this.lastUpdateTime;
            this.transitionToSecondary = toSecondary;
        }

        void IPuzzle.ScheduleAnimation(PuzzleLayerItem<IAnimatable<Scene>> anim, float blockInputTime)
        {
            this.puzzleGridWidget.ScheduleAnimation(anim, blockInputTime);
        }

        void IPuzzle.ScheduleAnimation(float startTime, PuzzleLayerItem<IAnimatable<Scene>> anim)
        {
            this.puzzleGridWidget.ScheduleAnimation(startTime, anim);
        }

        void IPuzzle.ScheduleAnimation(float startTime, Action callback)
        {
            this.puzzleGridWidget.ScheduleAnimation(startTime, callback);
        }

        void IPuzzle.SpawnParticles(ParticleEmitter particles)
        {
            this.puzzleGridWidget.SpawnParticles(particles);
        }

        void IPuzzle.PlayScoreAnimation(float startTimeOffset, int score, Index2 square)
        {
            this.puzzleGridWidget.PlayScoreAnimation(startTimeOffset, score, square);
        }

        /// <summary>
        /// Update adds elapsed time to the timer, and the scene samples the animation at that time.
        /// </summary>
        void IPuzzle.PlayBloomAnimation()
        {
            this.bloomAnimationTimer = 0;
        }

        /// <summary>
        /// Landscape fact-card layers, or none when the mission has no fact animal: a dimming
        /// rectangle, the picture and the card with its text. During fly-in the dim alpha grows as
        /// 256 * min(0.8, 0.8 * t / 0.75); at t = 0.375 that is 102.4, cast to 102, and it tops out
        /// at 204 once t reaches 0.75. Flyout runs the same ramp downwards from 204.8.
        /// </summary>
        private IEnumerable<Scene> BuildScenes()
        {
            if (this.mission.FactAnimal.HasValue)
            {
                Impeller.Scene textScene = this.mission.FactAnimal.Value.GetAnimalFactTextScene()
                                               .Translate(0, 0, this.zValue / 2f);

                if (this.flyoutAnimationTimer.HasValue)
                {
                    // The rectangle is twice the resolution size and is shifted back by half, so
                    // it covers past every screen edge.
                    yield return Impeller.Scene.RectangleFilled(
                        new Impeller.Rectangle(0f, 0f, this.resolution.Size.I * 2f, this.resolution.Size.J * 2f),
                        new Impeller.Color4(0, 0, 0,
                            (byte)(256 * 0.8 - 256 * Math.Min(0.8, 0.8 * this.flyoutAnimationTimer.Value / FactCardAnimationDuration))))
                        .Translate(-this.resolution.Size.I / 2.0f, -this.resolution.Size.J / 2.0f, -this.zValue / 2);

                    // Picture and card both slide with the flyout animation, so they leave the
                    // same way together.
                    yield return this.mission.FactAnimal.Value.FactPicture.Center()
                                     .Translate(this.resolution.Size.I / 2, this.resolution.Size.J / 2, 0)
                                     .Translate(this.factCardFlyoutAnimation.GetAt((float)this.flyoutAnimationTimer.Value).Position);

                    // MoveCreditsToBottom only picks which of the two fixed card offsets is used.
                    if (this.mission.FactAnimal.Value.MoveCreditsToBottom)
                    {
                        yield return Sprites.UI.Facts.FactCard.Scene.AddAtCenter(textScene).Center()
                                         .Translate(this.resolution.Size.I / 2, this.resolution.Size.J / 2, 0)
                                         .Translate(335, 185, 0)
                                         .Translate(this.factCardFlyoutAnimation.GetAt((float)this.flyoutAnimationTimer.Value).Position)
                                         .Translate(0, 0, this.zValue);
                    }
                    else
                    {
                        yield return Sprites.UI.Facts.FactCard.Scene.AddAtCenter(textScene).Center()
                                         .Translate(this.resolution.Size.I / 2, this.resolution.Size.J / 2, 0)
                                         .Translate(335, 0 - 175, 0)
                                         .Translate(this.factCardFlyoutAnimation.GetAt((float)this.flyoutAnimationTimer.Value).Position)
                                         .Translate(0, 0, this.zValue);
                    }
                }
                else
                {
                    yield return Impeller.Scene.RectangleFilled(
                            new Impeller.Rectangle(0f, 0f, this.resolution.Size.I * 2f, this.resolution.Size.J * 2f),
                            new Impeller.Color4(0, 0, 0,
                                (byte)(256 * Math.Min(0.8, 0.8 * this.flyinAnimationTimer / FactCardAnimationDuration))))
                        .Translate(-this.resolution.Size.I / 2.0f,
                            -this.resolution.Size.J / 2.0f,
                            -this.zValue / 2);

                    // During fly-in the picture uses the animation starting at -1280 and the card
                    // the reverse one starting at +1280, so they enter from opposite sides and
                    // meet at 0.
                    yield return this.mission.FactAnimal.Value.FactPicture.Center()
                                     .Translate(this.resolution.Size.I / 2, this.resolution.Size.J / 2, 0)
                                     .Translate(this.factCardFlyinAnimation.GetAt((float)this.flyinAnimationTimer).Position);

                    if (this.mission.FactAnimal.Value.MoveCreditsToBottom)
                    {
                        yield return Sprites.UI.Facts.FactCard.Scene.AddAtCenter(textScene).Center()
                                         .Translate(this.resolution.Size.I / 2, this.resolution.Size.J / 2, 0)
                                         .Translate(335, 185, 0)
                                         .Translate(this.reverseFactCardFlyinAnimation.GetAt((float)this.flyinAnimationTimer).Position)
                                         .Translate(0, 0, this.zValue);
                    }
                    else
                    {
                        yield return Sprites.UI.Facts.FactCard.Scene.AddAtCenter(textScene).Center()
                                         .Translate(this.resolution.Size.I / 2, this.resolution.Size.J / 2, 0)
                                         .Translate(335, 0 - 175, 0)
                                         .Translate(this.reverseFactCardFlyinAnimation.GetAt((float)this.flyinAnimationTimer).Position)
                                         .Translate(0, 0, this.zValue);
                    }
                }
            }
        }

        /// <summary>
        /// Portrait version of the fact card: the dimming rectangle is the resolution size scaled
        /// twice about the centre, the picture is raised and scaled to 0.57 about the centre, and
        /// the card sits below it. The resolution parameter and the field hold the same value
        /// because BuildPortraitScene stores it before these scenes are built.
        /// </summary>
        private IEnumerable<Scene> BuildScenesPortrait(LogicalResolution resolution)
        {
            if (this.mission.FactAnimal.HasValue)
            {
                Impeller.Scene textScene = this.mission.FactAnimal.Value.GetAnimalFactTextScene()
                                               .Translate(0, 0, this.zValue / 2f);

                if (this.flyoutAnimationTimer.HasValue)
                {
                    yield return Impeller.Scene.RectangleFilled(
                        new Impeller.Rectangle(0f, 0f, resolution.Size.I, resolution.Size.J),
                        new Impeller.Color4(0, 0, 0,
                            (byte)(256 * 0.8 - 256 * Math.Min(0.8, 0.8 * this.flyoutAnimationTimer.Value / FactCardAnimationDuration))))
                        .ScaleAbout(new Vector2(2, 2), resolution.Bounds.Center).Translate(0, 0, -this.zValue / 2);

                    yield return this.mission.FactAnimal.Value.FactPicture.Center()
                                     .Translate(this.resolution.Size.I / 2, this.resolution.Size.J / 2, 0)
                                     .Translate(0, -100, 0)
                                     .Translate(this.factCardFlyoutAnimation.GetAt((float)this.flyoutAnimationTimer.Value).Position)
                                     .ScaleAbout(new Vector2(.57f, .57f), resolution.Bounds.Center);

                    yield return Sprites.UI.Facts.FactCard.Scene.AddAtCenter(textScene).Center()
                                     .Translate(this.resolution.Size.I / 2, this.resolution.Size.J / 2, 0)
                                     .Translate(0, 200, 0)
                                     .Translate(this.factCardFlyoutAnimation.GetAt((float)this.flyoutAnimationTimer.Value).Position);
                }
                else
                {
                    yield return Impeller.Scene.RectangleFilled(
                            new Impeller.Rectangle(0f, 0f, resolution.Size.I, resolution.Size.J),
                            new Impeller.Color4(0, 0, 0,
                                (byte)(256 * Math.Min(0.8, 0.8 * this.flyinAnimationTimer / FactCardAnimationDuration))))
                        .ScaleAbout(new Vector2(2, 2), resolution.Bounds.Center).Translate(0, 0, -this.zValue / 2);

                    yield return this.mission.FactAnimal.Value.FactPicture.Center()
                                     .Translate(this.resolution.Size.I / 2, this.resolution.Size.J / 2, 0)
                                     .Translate(0, -100, 0)
                                     .Translate(this.factCardFlyinAnimation.GetAt((float)this.flyinAnimationTimer).Position)
                                     .ScaleAbout(new Vector2(.57f,.57f),resolution.Bounds.Center);

                    yield return Sprites.UI.Facts.FactCard.Scene.AddAtCenter(textScene).Center()
                                     .Translate(this.resolution.Size.I / 2, this.resolution.Size.J / 2, 0)
                                     .Translate(0, 200, 0)
                                     .Translate(this.reverseFactCardFlyinAnimation.GetAt((float)this.flyinAnimationTimer).Position);
                }
            }
        }

        /// <summary>
        /// The touch handler clears displayFactCard at once but starts the flyout only when fly-in
        /// has finished and no flyout is running. The already built layer stays in the scene, so a
        /// touch during fly-in does nothing visible, and a later touch after fly-in starts the
        /// flyout.
        /// </summary>
        private Impeller.Scene BuildPortraitScene(Impeller.InputMethod inputMethod, Impeller.LogicalResolution resolution)
        {
            this.resolution = resolution;
            Impeller.Scene factScene = Impeller.Scene.Empty;
            if (this.displayFactCard)
            {
                factScene = Impeller.Scene.Group(
                    Impeller.Scene.Dynamic(() =>
                                           Impeller.Scene.Group(this.BuildScenesPortrait(resolution)).Translate(0, -85, this.zValue * 4)),
                    Impeller.Scene.EventHandler((Impeller.TouchDownEvent e) =>
                    {
                        this.displayFactCard = false;

                        if (this.flyinAnimationTimer >= FactCardAnimationDuration && !this.flyoutAnimationTimer.HasValue)
                        {
                            this.flyoutAnimationTimer = 0;
                            Sounds.MenuShuffle.Play(default(Vector3));
                        }
                    }));
            }

            this.resolution = resolution;

            // Sets the move hints for the board as it stands when the scene is built.
            this.CheckForNoMoves();

            var visibleTileTypes = new List<PuzzleTileType>(this.mission.TileTypes);
            // With more than four tile types, the first one is left out of the portrait row.
            if (visibleTileTypes.Count > 4)
            {
                visibleTileTypes.RemoveAt(0);
            }

            Scene organismsScene = Scene.Row(AlignVertically.Bottom, 7f, visibleTileTypes.Select(tileType => this.organismWidgets[tileType].PortraitScene));

            // Rebuilt every frame: during a tutorial, the panels of every step from 0 through the
            // current one are stacked, so earlier instructions stay visible. In normal play the
            // mission's instructions show until the first timer advance.
            Scene tutorialScene = Scene.Dynamic(() =>
            {
                if (this.currentTutorial.HasValue)
                {
                    Scene fullScene = Scene.Space(620, 645);
                    for (int i = 0; i <= this.currentTutorial.Value; i++)
                    {
                        if (this.mission.Tutorials[i].InstructionText.HasValue)
                        {
                            Vector2 location =  this.mission.Tutorials[i].InstructionLocation;
                            // Exact float comparison, so only these two instruction positions are
                            // moved in portrait (Y reduced by 30 or raised by 20), and any other
                            // position keeps its value.
                            if (location == new Vector2(310, 407))
                            {
                                location.Y -= 30;
                            }
                            else if (location == new Vector2(310, 82))
                            {
                                location.Y += 20;
                            }

                            Scene panel = Theme.TutorialPanel(this.mission.Tutorials[i].InstructionText.Value, location.X,
                                location.Y, this.zValue);
                            fullScene = fullScene.Add(panel);
                        }
                    }

                    return fullScene.Center().Translate(270, 394, 0);
                }
                else
                {
                    if (!this.clearInstructions)
                    {
                        if (this.mission.NormalInstructions.HasValue)
                        {
                            Scene panel = Theme.TutorialPanel(this.mission.NormalInstructions.Value, 310, 322, this.zValue / 2);
                            Scene fullScene = Scene.Group(Scene.Space(620, 645), panel);
                            return fullScene.Center().Translate(270, 394, 0);
                        }

                        return Scene.Empty;
                    }

                    return Scene.Empty;
                }
            }).Translate(0, 0, this.zValue);

            // Half the amount by which the background exceeds the fixed reference size; for
            // example, a width of 1250 gives x = 50.
            float x = (this.mission.Ecosystem.PortraitBackground.Bounds.Width - 1150) / 2;
            float y = (this.mission.Ecosystem.PortraitBackground.Bounds.Height - 960) / 2;
            float bottomY = 921 - y;

            Scene background = this.mission.Ecosystem.PortraitBackground.MoveBoundRegionTo(
                    RectRegion.TopRight,
                    resolution.Bounds.TopRight - Resolutions.GetHalfOffset(resolution))
                .Translate(new Vector2(x, -y));
            // Built from the same PortraitBackground, placed without the x, y offset, and faded in
            // by TransitionProgress.
            Scene secondaryBackground = this.mission.Ecosystem.PortraitBackground.MoveBoundRegionTo(
                RectRegion.TopRight,
                resolution.Bounds.TopRight - Resolutions.GetHalfOffset(resolution));
            Scene backgroundHalf = this.mission.Ecosystem.PortraitBackgroundHalf.MoveBoundRegionTo(
                    RectRegion.TopRight,
                    resolution.Bounds.TopRight - Resolutions.GetHalfOffset(resolution));
            Vector2 backgroundStartOffset = Resolutions.HalfMinOffset(resolution);
            backgroundHalf = backgroundHalf.Translate(backgroundStartOffset.X + x, backgroundStartOffset.Y + bottomY, this.zValue - 0.001f);

            // Background group: the back-press handler, the crossfaded backgrounds, the grid
            // scaled to 0.85, the ecosystem foreground art aligned to the background, and the
            // bloom animation with the same scale.
            this.Background = Scene.Group(
                Scene.EventHandler((BackPressedEvent e) => { this.transitionToPauseScreen = true; }),
                Scene.Dynamic(() => Scene.Group(background, secondaryBackground.WithAlpha(this.TransitionProgress))),
                this.puzzleGridWidget.Scene.Scale(0.85f)
                    .Translate(9,
                        108,
                        0)
                    .WithFlooredVertexPositions(false),
                this.mission.Ecosystem.PortraitForeground.MoveToRegion(RectRegion.InsideBottomRight, background.Bounds)
                    .Translate(1, 1, 0),
                Scene.Dynamic(() => this.bloomAnimation.GetAt((float)this.bloomAnimationTimer)
                        .Scale(0.85f)
                        .Translate(-Resolutions.GetHalfOffset(resolution)))
                    .Translate(-534, 0, 0))
                .Translate(Resolutions.HalfMinOffset(resolution));

            Scene exitButton;
            // Exit button sprites are chosen per language; any other language throws, so a new
            // language needs a case here and in the landscape build.
            switch (L.CurrentLanguage)
            {
                case LocalizationLanguage.English:
                    exitButton = new TouchButtonWidget(Sprites.UI.BackButton.Base, Sprites.UI.BackButton.ExitUp,
                        Sprites.UI.BackButton.ExitDown, Sprites.UI.BackButton.ExitUp,
                        Sprites.UI.BackButton.ExitDown, () => { this.transitionToPauseScreen = true; }).Scene;
                    break;
                case LocalizationLanguage.Spanish:
                    exitButton = new TouchButtonWidget(Sprites.UI.BackButton.Base, Sprites.UI.BackButton.ExitUp_Spanish,
                        Sprites.UI.BackButton.ExitDown_Spanish, Sprites.UI.BackButton.ExitUp_Spanish,
                        Sprites.UI.BackButton.ExitDown_Spanish, () => { this.transitionToPauseScreen = true; }).Scene;
                    break;
                case LocalizationLanguage.Hindi:
                    exitButton = new TouchButtonWidget(Sprites.UI.BackButton.Base, Sprites.UI.BackButton.ExitUp_Hindi,
                        Sprites.UI.BackButton.ExitDown_Hindi, Sprites.UI.BackButton.ExitUp_Hindi,
                        Sprites.UI.BackButton.ExitDown_Hindi, () => { this.transitionToPauseScreen = true; }).Scene;
                    break;
                default:
                    throw new Exception("Unknown language.");
            }

            // Score scaled to 0.65 at the top right, the organism row centred at the bottom and
            // lifted by half its height, the tutorial panels, and the exit button, which is
            // omitted for one specific resolution constant.
            this.Foreground = Scene.Group(
                this.scoreWidget.Scene.Scale(0.65f).MoveTopRightTo(resolution.Bounds.TopRight).Translate(0, 10, 0),
                organismsScene.MoveCenterTo(resolution.Bounds.BottomCenter)
                    .Translate(new Vector3(0, -organismsScene.Bounds.Height / 2, this.zValue / 2)),
                tutorialScene,
                (resolution == Resolutions.Tegra3)
                    ? Scene.Empty
                    : exitButton.MoveTopLeftTo(
                        resolution.Bounds.TopLeft + new Vector2(20, 15) -
                        Resolutions.HalfMinOffset(resolution))
            ).Translate(Resolutions.HalfMinOffset(resolution).X, Resolutions.HalfMinOffset(resolution).Y, this.zValue);

            // Only Background is wrapped in the night effect, so the foreground, the background
            // half and the fact card are never darkened; the grid opts out of the floored vertex
            // positions set here.
            Scene finalScene = Scene.Group(
                                        Scene.Dynamic(() => this.Background.WithNightEffect(this.ActualNightEffectIntensity)),
                                        this.Foreground,
                                        backgroundHalf,
                                        factScene)
                                    .WithFlooredVertexPositions(true);
            return finalScene.ScaleAbout(
                new Vector2(UnityBehavior.width, UnityBehavior.height),
                new Vector2(resolution.Size.I / 2, resolution.Size.J / 2));
        }

        /// <summary>
        /// Portrait resolutions go to BuildPortraitScene. Landscape shows every tile type in a left
        /// column over a translucent panel, draws the grid unscaled, crossfades to the ecosystem's
        /// SecondaryBackground and puts the exit button at the top right. The fact card logic
        /// matches the portrait version.
        /// </summary>
        Scene IProgramState.BuildScene(InputMethod inputMethod, LogicalResolution resolution)
        {
            if (resolution.IsPortrait)
            {
                return this.BuildPortraitScene(inputMethod, resolution);
            }

            this.resolution = resolution;
            Scene factScene = Scene.Empty;
            if (this.displayFactCard)
            {
                factScene = Scene.Group(
                    Scene.Dynamic(() =>
                                  Scene.Group(this.BuildScenes()).Translate(0, -85, this.zValue * 4)),
                    Scene.EventHandler((TouchDownEvent e) =>
                    {
                        this.displayFactCard = false;

                        if (this.flyinAnimationTimer >= FactCardAnimationDuration && !this.flyoutAnimationTimer.HasValue)
                        {
                            this.flyoutAnimationTimer = 0;
                            Sounds.MenuShuffle.Play(default(Vector3));
                        }
                    }));
                }

            this.resolution = resolution;

            this.CheckForNoMoves();

            Scene organismsScene = Scene.Column(AlignHorizontally.Left, 9,
                this.mission.TileTypes.Select(tileType => this.organismWidgets[tileType].Scene));

            Scene tutorialScene = Scene.Dynamic(() =>
            {
                if (this.currentTutorial.HasValue)
                {
                    Scene fullScene = Scene.Space(620, 645);
                    for (int i = 0; i <= this.currentTutorial.Value; i++)
                    {
                        if (this.mission.Tutorials[i].InstructionText.HasValue)
                        {
                            Scene panel = Theme.TutorialPanel(this.mission.Tutorials[i].InstructionText.Value, this.mission.Tutorials[i].InstructionLocation.X,
                                this.mission.Tutorials[i].InstructionLocation.Y, this.zValue);
                            fullScene = fullScene.Add(panel);
                        }
                    }

                    return fullScene.Center().Translate(925, 344, 0);
                }
                else
                {
                    if (!this.clearInstructions)
                    {
                        if (this.mission.NormalInstructions.HasValue)
                        {
                            Scene panel = Theme.TutorialPanel(this.mission.NormalInstructions.Value, 310, 322, this.zValue / 2);
                            Scene fullScene = Scene.Group(Scene.Space(620, 645), panel);
                            return fullScene.Center().Translate(925, 344, 0);
                        }

                        return Scene.Empty;
                    }

                    return Scene.Empty;
                }
            }).Translate(0, 0, this.zValue);

            // Same centring offset as in portrait, measured against a wider reference width.
            float x = (this.mission.Ecosystem.Background.Bounds.Width - 1992) / 2;
            float y = (this.mission.Ecosystem.Background.Bounds.Height - 960) / 2;
            float bottomY = 980 - y;
            Scene background = this.mission.Ecosystem.Background.MoveBoundRegionTo(
                    RectRegion.TopRight,
                    resolution.Bounds.TopRight - Resolutions.GetHalfOffset(resolution))
                .Translate(x, -y, 0);
            Scene secondaryBackground = this.mission.Ecosystem.SecondaryBackground.MoveBoundRegionTo(
                RectRegion.TopRight,
                resolution.Bounds.TopRight - Resolutions.GetHalfOffset(resolution)).Translate(x, -y, this.zValue + 0.001f);
            Scene backgroundHalf = this.mission.Ecosystem.BackgroundHalf.MoveBoundRegionTo(
                RectRegion.TopRight,
                resolution.Bounds.TopRight - Resolutions.GetHalfOffset(resolution));
            Vector2 backgroundStartOffset = Resolutions.HalfMinOffset(resolution);
            backgroundHalf = backgroundHalf.Translate(backgroundStartOffset.X + x, backgroundStartOffset.Y + bottomY, this.zValue - 0.001f);

            this.Background = Scene.Group(
                Scene.EventHandler((BackPressedEvent e) => { this.transitionToPauseScreen = true; }),
                Scene.Dynamic(() => Scene.Group(background, secondaryBackground.WithAlpha(this.TransitionProgress))),
                this.puzzleGridWidget.Scene
                    .Translate(618,
                        21,
                        0)
                    .WithFlooredVertexPositions(false),
                this.mission.Ecosystem.Foreground.MoveToRegion(RectRegion.InsideBottomRight, background.Bounds)
                    .Translate(1, 1, 0),
                Scene.Dynamic(() => this.bloomAnimation.GetAt((float)this.bloomAnimationTimer)
                        .Translate(-Resolutions.GetHalfOffset(resolution)))
                )
                .Translate(Resolutions.HalfMinOffset(resolution));

            Scene exitButton;
            switch (L.CurrentLanguage)
            {
                case LocalizationLanguage.English:
                    exitButton = new TouchButtonWidget(Sprites.UI.BackButton.Base, Sprites.UI.BackButton.ExitUp,
                        Sprites.UI.BackButton.ExitDown, Sprites.UI.BackButton.ExitUp,
                        Sprites.UI.BackButton.ExitDown, () => { this.transitionToPauseScreen = true; }).Scene;
                    break;
                case LocalizationLanguage.Spanish:
                    exitButton = new TouchButtonWidget(Sprites.UI.BackButton.Base, Sprites.UI.BackButton.ExitUp_Spanish,
                        Sprites.UI.BackButton.ExitDown_Spanish, Sprites.UI.BackButton.ExitUp_Spanish,
                        Sprites.UI.BackButton.ExitDown_Spanish, () => { this.transitionToPauseScreen = true; }).Scene;
                    break;
                case LocalizationLanguage.Hindi:
                    exitButton = new TouchButtonWidget(Sprites.UI.BackButton.Base, Sprites.UI.BackButton.ExitUp_Hindi,
                        Sprites.UI.BackButton.ExitDown_Hindi, Sprites.UI.BackButton.ExitUp_Hindi,
                        Sprites.UI.BackButton.ExitDown_Hindi, () => { this.transitionToPauseScreen = true; }).Scene;
                    break;
                default:
                    throw new Exception("Unknown language.");
            }

            // A black panel at 35 percent alpha, 410 wide and full height, sits behind the score
            // and the organism column.
            this.Foreground = Scene.Group(
                Scene.RectangleFilled(new Rectangle(44, 0, 410, resolution.Size.J)
                        .Translate(-Resolutions.HalfMinOffset(resolution)),
                        Color4.Black.WithAlpha(0.35f))
                    .Translate(0, 0, this.zValue + 0.05f),
                this.scoreWidget.Scene.Translate(0, 24, 0).Translate(0, 0, this.zValue + 0.05f),
                organismsScene.MoveTopLeftTo(60, 160).Translate(0, 0, this.zValue * 0.9f),
                tutorialScene,
                (resolution == Resolutions.Tegra3)
                    ? Scene.Empty
                    : exitButton.MoveTopRightTo(
                        resolution.Bounds.TopRight + new Vector2(-30, 30) -
                        Resolutions.HalfMinOffset(resolution))
            ).Translate(Resolutions.HalfMinOffset(resolution).X, Resolutions.HalfMinOffset(resolution).Y, this.zValue);

            Scene finalScene = Scene.Group(
                                        Scene.Dynamic(() => this.Background.WithNightEffect(this.ActualNightEffectIntensity)),
                                        this.Foreground,
                                        backgroundHalf,
                                        factScene)
                                    .WithFlooredVertexPositions(true);
            return finalScene.ScaleAbout(
                new Vector2(UnityBehavior.width, UnityBehavior.height),
                new Vector2(resolution.Size.I / 2, resolution.Size.J / 2));
        }

        /// <summary>
        /// Per-frame order: fact-card timers, night easing, clocks and grid update, extinction
        /// flags, then the win and lose countdowns. While either countdown is pending, the method
        /// returns early, so abilities, tutorial steps, forced turns and the pause exit wait until
        /// it ends.
        /// </summary>
        ProgramStateCommand IProgramState.Update(double elapsedTime)
        {
            if (this.flyoutAnimationTimer.HasValue)
            {
                // Once the flyout has started, the fly-in timer stops growing.
                this.flyoutAnimationTimer = this.flyoutAnimationTimer.Value + elapsedTime;
                if (this.flyoutAnimationTimer.Value >= FactCardAnimationDuration)
                {
                    this.displayFactCard = false;
                }
            }
            else
            {
                this.flyinAnimationTimer += elapsedTime;
            }

            // Moves at most elapsedTime per frame toward the target without overshooting; for
            // example, actual 1.0, target 0.8 and 0.1 seconds elapsed give 0.9.
            if (this.ActualNightEffectIntensity > this.NightEffectIntensity)
            {
                this.ActualNightEffectIntensity = (float)Math.Max(this.ActualNightEffectIntensity - elapsedTime, this.NightEffectIntensity);
            }
            else
            {
                this.ActualNightEffectIntensity = (float)Math.Min(this.ActualNightEffectIntensity + elapsedTime, this.NightEffectIntensity);
            }

            this.lastUpdateTime += elapsedTime;
            this.totalRunningTime += elapsedTime;
            this.bloomAnimationTimer += elapsedTime;

            this.puzzleGridWidget.TransitionProgress = this.TransitionProgress;
            this.puzzleGridWidget.Update(elapsedTime);

            GameGlobal.PlayedDeathSound = false;
            // Types marked DoesNotGoExtinct are skipped, and every type is skipped when the
            // mission disallows extinction. A type counts as existing if any live tile of it is on
            // the board, if migrants are waiting, or if a live tile of its VariantForExtinction is
            // present.
            foreach (PuzzleTileType tileType in this.mission.TileTypes)
            {
                if (tileType.DoesNotGoExtinct)
                {
                    continue;
                }

                if (!this.mission.AllowExtinction)
                {
                    continue;
                }

                bool tileTypeExists = this.puzzleGridWidget.Tiles.Values.Any(tile => !tile.IsDead && tile.Type == tileType) ||
                                      ((IPuzzle)this).GetMigrationCount(tileType) > 0;

                if (!tileTypeExists && tileType.VariantForExtinction.HasValue)
                {
                    tileTypeExists = this.puzzleGridWidget.Tiles.Values.Any(tile => !tile.IsDead && tile.Type == tileType.VariantForExtinction.Value);
                }

                // Equal values mean the flag is out of date, so it is only written when it has to
                // change.
                if (this.organismWidgets[tileType].IsExtinct == tileTypeExists)
                {
                    this.organismWidgets[tileType].IsExtinct = !tileTypeExists;
                }
            }

            // Once the win countdown runs, the score check below is skipped, so the countdown is
            // not restarted.
            if (this.delayUntilWinning.HasValue)
            {
                this.delayUntilWinning = this.delayUntilWinning.Value - elapsedTime;
                if (this.delayUntilWinning.Value <= 0)
                {
                    // This must be read before RecordLevelComplete below. Otherwise the level
                    // would always count as already complete, and no new trophy would ever be
                    // reported.
                    bool isNewLevelComplete = !PersistenceManager.IsLevelComplete(this.mission);
                    bool isNewTrophy = false;
                    int levelNumber = 0;
                    // The part of the save ID after the first '-' is read as a level number. A
                    // number of 3 or more on a first completion counts as a new trophy. For
                    // example, "x-3" gives 3.
                    if (int.TryParse(this.mission.SaveID.Split('-')[1], out levelNumber))
                    {
                        if (levelNumber >= 3)
                            isNewTrophy = isNewLevelComplete;
                    }

                    // Recorded only after the completion and trophy checks above.
                    PersistenceManager.RecordLevelComplete(this.mission);

                    this.Metric_LogLevelEnd("won");

                    // Tutorial missions pass no graph to the result screen.
                    Maybe<PuzzleGraph> graphDataOrNothing =
                        this.mission.HasTutorial ? Maybe<PuzzleGraph>.Nothing : this.graphData;
                    return ProgramStateCommand.TransitionTo(
                        new WinLoseState(this.mission, graphDataOrNothing, true, isNewTrophy),
                        new WinLoseTransition(resolution, true));
                }
            }
            else if (this.scoreWidget.HasWon ||
                (UnityEngine.Input.GetKey(UnityEngine.KeyCode.F11) && BuildSettings.CanUseCheats))
            {
                // Blocks further grid input so the board cannot change during the wait.
                this.delayUntilWinning = DelayUntilWinTransition;
                this.puzzleGridWidget.BlockInputEvents = true;
            }

            // The lose countdown counts down like the win countdown; missionLost only starts it,
            // so the transition happens on a later frame.
            if (this.delayUntilLosing.HasValue || (UnityEngine.Input.GetKey(UnityEngine.KeyCode.F12) && BuildSettings.CanUseCheats))
            {
                this.delayUntilLosing = this.delayUntilLosing.Value - elapsedTime;

                if (this.delayUntilLosing.Value <= 0)
                {
                    this.Metric_LogLevelEnd("lost");

                    Maybe<PuzzleGraph> graphDataOrNothing =
                        this.mission.HasTutorial ? Maybe<PuzzleGraph>.Nothing : this.graphData;
                    return ProgramStateCommand.TransitionTo(
                        new WinLoseState(this.mission, graphDataOrNothing, false, false),
                        new WinLoseTransition(resolution, true));
                }
            }
            else if (this.missionLost)
            {
                this.delayUntilLosing = DelayUntilLoseTransition;
                // Keeps the no-moves state shown on the grid during the wait.
                this.puzzleGridWidget.NoPossibleMoves = true;
            }

            if (this.delayUntilWinning.HasValue || this.delayUntilLosing.HasValue)
            {
                return ProgramStateCommand.Continue();
            }

            if (this.selectedAbility.HasValue)
            {
                // The script advances only when no query waits on the player and any delay has
                // passed, and at most one query is taken per frame.
                if (!this.puzzleGridWidget.ActivePuzzleQuery.HasValue && this.nextAbilityScriptAdvanceTime <= this.lastUpdateTime)
                {
                    if (this.selectedAbility.Value.MoveNext())
                    {
                        PuzzleQuery query = this.selectedAbility.Value.Current;

                        DelayScriptQuery delayQuery = query as DelayScriptQuery;
                        if (delayQuery != null)
                        {
                            // The delay is measured on the same clock as lastUpdateTime and also
                            // blocks cancelling until it passes.
                            this.nextAbilityScriptAdvanceTime = this.lastUpdateTime + delayQuery.DelayDuration;
                        }
                        else
                        {
                            if (this.currentTutorial.HasValue && this.mission.Tutorials[this.currentTutorial.Value].TargetRestrictions != null &&
                                query is LocationQuery)
                            {
                                LocationQuery locationQuery = query as LocationQuery;
                                // Keeps only targets whose square is in the step's restriction
                                // list; for example, a list holding only (2,3) leaves just that
                                // target, and an empty list leaves none.
                                locationQuery.ValidLocations = locationQuery.ValidLocations.Where(
                                    target =>
                                        this.mission.Tutorials[this.currentTutorial.Value].TargetRestrictions.Contains(
                                            target.Item1, Index2.Comparer)).ToArray();
                            }

                            this.puzzleGridWidget.BeginPuzzleQuery(query);
                        }
                    }
                    else
                    {
                        // Completion runs first, then all three ability fields are cleared, and
                        // the move check sees the board the ability left behind.
                        this.completeAbility.Value();

                        this.completeAbility = Maybe.Nothing;
                        this.selectedAbility = Maybe.Nothing;
                        this.refundAbility = Maybe.Nothing;

                        this.CheckForNoMoves();
                    }
                }
            }

            // The checker runs once per frame, so at most one step advances per frame. After the
            // last step, infinite-pit mode is turned off and the mission's own setup runs, which
            // starts normal play.
            if (this.currentTutorial.HasValue && this.mission.Tutorials[this.currentTutorial.Value].Checker(this))
            {
                if (this.currentTutorial.Value == this.mission.Tutorials.Length - 1)
                {
                    this.currentTutorial = Maybe.Nothing;
                    this.puzzleGridWidget.InfinitePitMode = false;
                    this.mission.OnInitialize(this);
                }
                else
                {
                    this.currentTutorial = this.currentTutorial.Value + 1;
                    this.mission.Tutorials[this.currentTutorial.Value].OnInitialize(this);
                }
            }

            // When the countdown reaches zero, the forced turns first bring the smallest death
            // timer among death-timed tiles down toward 5, then one more is taken. For example, a
            // smallest timer of 8 gives 3 loop calls plus 1, so 4 forced turns. Within this class
            // only a finished board stops the countdown from restarting.
            if (this.delayAfterNoMoveFound > 0 || (UnityEngine.Input.GetKey(UnityEngine.KeyCode.F7) && BuildSettings.CanUseCheats))
            {
                this.delayAfterNoMoveFound -= elapsedTime;
                if (this.delayAfterNoMoveFound <= 0)
                {
                    int smallestDeathTimer = this.puzzleGridWidget.Tiles.Values
                        .Where(tile => tile.Type.DeathTimer.HasValue).Select(tile => tile.DeathTimer.Value).Min();

                    if (smallestDeathTimer > 5)
                    {
                        for (int i = 0; i < smallestDeathTimer - 5; i++)
                        {
                            this.AdvanceOneTurnForDeathSpiral();
                        }
                    }

                    this.AdvanceOneTurnForDeathSpiral();

                    if (this.IsGameFinished())
                    {
                        this.missionLost = true;
                    }
                    else
                    {
                        // The delay shrinks as 0.7, 0.595, 0.506 and so on; the seventh shrink
                        // would give about 0.224, so the 0.25 floor applies from then on.
                        this.nextDelayAfterNoMoveFound = Math.Max(0.25, this.nextDelayAfterNoMoveFound * 0.85);
                        this.delayAfterNoMoveFound = this.nextDelayAfterNoMoveFound;
                    }
                }
            }

            // Leaving through the exit button or back press records a quit and opens level select
            // for this ecosystem and mission.
            if (this.transitionToPauseScreen)
            {
                this.Metric_LogLevelEnd("quit");
                var newState = new LevelSelectState(this.mission.Ecosystem, false, this.mission);
                return ProgramStateCommand.TransitionTo(newState, new LevelTransition(newState, this, false));
            }

            return ProgramStateCommand.Continue();
        }

        /// <summary>
        /// For a win or loss it logs the result, the running time with three decimals, and a count
        /// per distinct tile type on the board, dead tiles included. A quit saves progress instead.
        /// Every result ends with the levelEnd boundary event carrying the result and the save ID.
        /// </summary>
        private void Metric_LogLevelEnd(string result)
        {
            if (result != "quit")
            {
                Gsl.LogMetricEvent("levelResult", "result", result, "level");
                Gsl.LogMetricEvent("levelTime", "time", string.Format("{0:0.000}", this.totalRunningTime), "level");

                foreach (var tileCount in
                    this.puzzleGridWidget.Tiles.Values.Select(tile => tile.Type).CountDistinct())
                {
                    //e.g."count_phytoplankton"
                    string cname = "count_" + tileCount.Key.Name.ToString().ToLowerInvariant().Replace(" ", "_");
                    Gsl.LogMetricEvent(cname, "tileCount", tileCount.Value.ToString(), "level");
                }
            }
            else
            {
                if (AmplifyStartupFlow.PrevSreenName == "ecosystemSelect")
                {
                    PersistenceManager.Save();
                }
                else
                {
                    PersistenceManager.Save();
                }
            }

            Gsl.LogBoundaryEvent("levelEnd", result, "level", this.mission.SaveID);
        }

        public MissionType GetMissionType()
        {
            return this.mission;
        }

        bool IPuzzle.IsInTutorial()
        {
            return this.currentTutorial.HasValue;
        }

        /// <summary>
        /// The key frames read FactCardAnimationDuration, which is declared earlier in the class,
        /// so static initialization in textual order gives it 0.75 first; moving that field below
        /// these would make the end frame sit at 0. Fly-in moves x from -1280 to 0.
        /// </summary>
        private static KeyFrameAnimationType<Transform2> FactCardFlyinAnimation =
            new KeyFrameAnimationType<Transform2>()
            {
                RunCount = 1,
                InterpFunc = InterpFuncs.EaseInOut,
                AllFrames = new KeyFrames<Transform2>()
                {
                    {0f, new Transform2(-1280, 0, new Degrees(0), 1, 1, 1)},
                    {FactCardAnimationDuration, new Transform2(0, 0, new Degrees(0), 1, 1, 1)},
                }
            };

        /// <summary>
        /// Flyout moves x from 0 to +1280 with the same easing and duration.
        /// </summary>
        private static KeyFrameAnimationType<Transform2> FactCardFlyoutAnimation =
        new KeyFrameAnimationType<Transform2>()
        {
            RunCount = 1,
            InterpFunc = InterpFuncs.EaseInOut,
            AllFrames = new KeyFrames<Transform2>()
                {
                    {0f, new Transform2(0, 0, new Degrees(0), 1, 1, 1)},
                    {FactCardAnimationDuration, new Transform2(1280, 0, new Degrees(0), 1, 1, 1)},
                }
        };

        /// <summary>
        /// Mirror of the fly-in, from +1280 to 0, so the card enters from the side opposite the
        /// picture.
        /// </summary>
        private static KeyFrameAnimationType<Transform2> ReverseFactCardFlyinAnimation =
            new KeyFrameAnimationType<Transform2>()
            {
                RunCount = 1,
                InterpFunc = InterpFuncs.EaseInOut,
                AllFrames = new KeyFrames<Transform2>()
                {
                    {0f, new Transform2(1280, 0, new Degrees(0), 1, 1, 1)},
                    {0f + FactCardAnimationDuration, new Transform2(0, 0, new Degrees(0), 1, 1, 1)},
                }
            };
    }
}
