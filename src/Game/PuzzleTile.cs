/*
 * Holds the state of one board tile: its creature type, death, hatch and sleep counters, and press
 * depth. It turns that state into the scenes and animations that are drawn for the tile. Callers
 * advance time through Update, which moves lastUpdateTime, the local clock at which both the press
 * tween and the creature animation are sampled. AdvanceDeathTimer is the per-turn step that counts
 * the timers down and can set IsDead. Setting State, IsDead, TurnsBeforeWakesUp or
 * IsInactiveBecauseOfTimeOfDay also switches the creature's animation variant, so these properties
 * act as animation triggers. The Build* methods set hideTileSprite so GetScenes leaves out the
 * resting sprite while their animation draws the creature instead.
 */
using Impeller;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Game {
  public class PuzzleTile {
    /// <summary>
    /// Durations on the same clock as Update's elapsedTime. MatchWindupTime and MatchMoveTileTime
    /// set the backup and per-square travel times in BuildMatchAnimation, and ConsumeShrinkTime
    /// sets the shrink in BuildConsumeAnimation.
    /// </summary>
    public const float MatchWindupTime = 0.2f;
    public const float MatchMoveTileTime = 0.1f;
    public const float SnakeSlitherTime = 0.12f;
    public const float VultureMoveTime = 0.5f;
    public const float ConsumeShrinkTime = 0.14f;
    public PuzzleTileType Type;

    public PuzzleTile(PuzzleTileType type) {
      Type = type;
      // This goes through the property setter, but TileAnimation is only assigned below, so the
      // starting variant is chosen explicitly there.
      TurnsBeforeWakesUp = 0;

      if (Type.Animation.HasValue) {
        TileAnimation = Type.Animation.Value.Create();

        // The Whale starts in the Enter variant; every other animated type starts in Idle.
        if (type == PuzzleTileTypes.Whale)
          TileAnimation.Value.Variant = AnimationVariants.Enter;
        else
          TileAnimation.Value.Variant = AnimationVariants.Idle;
      }

      // Types with a death timer start at the type's full count. Other types keep DeathTimer as
      // Nothing, which AdvanceDeathTimer and GetScenes treat as having no timer.
      if (Type.DeathTimer.HasValue)
        DeathTimer = Type.DeathTimer.Value;
    }

    /// <summary>
    /// Builds a tile with a given remaining count. For example, initialDeathTimer 3 gives a live
    /// tile at 3, and 0 marks the tile dead at once. The value is ignored for types without a death
    /// timer.
    /// </summary>
    public PuzzleTile(PuzzleTileType type, int initialDeathTimer) : this(type) {
      if (Type.DeathTimer.HasValue) {
        DeathTimer = initialDeathTimer;
        // During construction lastUpdateTime is still 0, so the IsDead setter takes its silent
        // branch: it moves the clock forward and plays no death sound.
        if (DeathTimer == 0)
          IsDead = true;
      }
    }

    /// <summary>
    /// Press tweening values: the tween duration, the vertical offset at full press (multiplied by
    /// LastDepress in GetScenes), and the tint blended in by the press amount.
    /// </summary>
    private const float DepressTime = 0.1f;
    private const float DepressDistance = 10f;
    private static readonly Color4 DepressDimColor = Color4.LightGray;

    /// <summary>
    /// Turns left before the tile dies or hatches; Nothing for types without a timer.
    /// </summary>
    public Maybe<int> DeathTimer = Maybe.Nothing;
    /// <summary>
    /// When set, the timer is drawn as a hatch countdown. It is also frozen during a death spiral
    /// and keeps counting while the tile is inactive for the time of day.
    /// </summary>
    public Maybe<PuzzleTileType> HatchesInto = Maybe.Nothing;
    /// <summary>
    /// Base depth for sort order. The moving match scene uses twice this value, the counter
    /// overlays use it directly, and the resting sprite uses a half or a quarter of it.
    /// </summary>
    private float zValue = -0.1f;

    /// <summary>
    /// Local animation clock, advanced only by Update.
    /// </summary>
    private float lastUpdateTime;
    /// <summary>
    /// Current press amount sampled at the local clock. On the paths queued by State it is 0 at
    /// rest and 1 fully pressed, and it dips to -0.4 during the Idle rebound.
    /// </summary>
    private float LastDepress {
      get { return DepressAnimation.GetAt(lastUpdateTime); }
    }
    /// <summary>
    /// Starts at 0, meaning not pressed.
    /// </summary>
    private readonly AnimationQueue<FloatTransform> DepressAnimation =
        new AnimationQueue<FloatTransform>(0);
    /// <summary>
    /// While true, GetScenes leaves out the tile sprite. Most Build* animations end with a callback
    /// that clears it, and BuildOrcaUnhide clears it directly.
    /// </summary>
    private bool hideTileSprite;

    private int turnsBeforeWakesUp;
    /// <summary>
    /// Sleep countdown. AdvanceDeathTimer lowers it every turn with no floor, so it can go
    /// negative. The variant changes only for values of 0 or more on a live animated tile: 0
    /// selects Idle and any positive value selects Sleep. Negative values leave the variant as it
    /// was.
    /// </summary>
    public int TurnsBeforeWakesUp {
      get {
        return turnsBeforeWakesUp;
      }
      set {
        turnsBeforeWakesUp = value;

        if (TileAnimation.HasValue && !IsDead && value >= 0)
          TileAnimation.Value.Variant = turnsBeforeWakesUp == 0 ?
              AnimationVariants.Idle :
              AnimationVariants.Sleep;
      }
    }

    /// <summary>
    /// Read by GetScenes. When false and the type needs a parent to hatch, the hatch countdown is
    /// replaced by the NoHatch overlay.
    /// </summary>
    public bool ParentNearby = false;

    private bool isInactiveBecauseOfTimeOfDay;
    /// <summary>
    /// Setting true switches a live animated tile to Sleep. Setting false does not pick a variant
    /// itself, so the current one stays until another trigger changes it. CanStartMatch refuses
    /// while this is true, and AdvanceDeathTimer pauses the countdown unless the tile hatches.
    /// </summary>
    public bool IsInactiveBecauseOfTimeOfDay {
      get {
        return isInactiveBecauseOfTimeOfDay;
      }
      set {
        isInactiveBecauseOfTimeOfDay = value;

        if (TileAnimation.HasValue && !IsDead && value)
          TileAnimation.Value.Variant = isInactiveBecauseOfTimeOfDay ?
              AnimationVariants.Sleep :
              AnimationVariants.Idle;
      }
    }

    private bool isDead;
    /// <summary>
    /// Assigning the current value does nothing, so the death variant and sound fire once per
    /// transition to dead. Setting it back to false only clears the flag and leaves the variant.
    /// </summary>
    public bool IsDead {
      get {
        return isDead;
      }
      set {
        if (isDead == value)
          return;

        if (value && TileAnimation.HasValue) {
          TileAnimation.Value.Variant = AnimationVariants.Death;

          // A tile that has never been updated is dying during setup. The clock jumps ahead so the
          // Death animation is sampled at a late time instead of from its start, and no sound
          // plays.
          if (lastUpdateTime == 0) {
            lastUpdateTime = 100; // A very high number.
          } else {
            if (Type == PuzzleTileTypes.Whale)
              Sounds.WhaleSubmerge.Play();
            else {
              // The flag is shared through GameGlobal, so only the first non-whale death after it
              // is cleared plays the thump. This class never clears the flag.
              if (!GameGlobal.PlayedDeathSound) {
                GameGlobal.PlayedDeathSound = true;
                Sounds.DeathThump.Play();
              }
            }
          }
        }

        isDead = value;
      }
    }

    private TileState state;
    /// <summary>
    /// Setting the current state does nothing. Otherwise the setter queues a press tween that
    /// starts from the current depth and then stores the new state.
    /// </summary>
    public TileState State {
      get {
        return state;
      }
      set {
        if (value == state)
          return;

        switch (value) {
          // Rebound: eases from at least 0.3 to -0.4, then settles to 0 in half the time. For
          // example, from fully pressed (1) it goes 1 to -0.4 over 0.1, then -0.4 to 0 over 0.05.
          // The 0.3 floor makes a bounce visible even from rest.
          case TileState.Idle:
            EnqueueAnimation(
                new TwoPointAnimation<FloatTransform>(
                    Math.Max(LastDepress, 0.3f),
                    -0.4f,
                    DepressTime,
                    InterpFuncs.EaseOut));
            // Added after EnqueueAnimation, so it follows the rebound instead of replacing it.
            DepressAnimation.Add(
                new TwoPointAnimation<FloatTransform>(
                    -0.4f,
                    0,
                    DepressTime / 2,
                    InterpFuncs.EaseIn));
            break;
          // Eases back to 0. The queued callback then writes Idle straight to the field, bypassing
          // the setter, so no rebound plays afterwards.
          case TileState.Canceled:
            EnqueueAnimation(
                new TwoPointAnimation<FloatTransform>(
                    LastDepress,
                    0,
                    DepressTime,
                    InterpFuncs.EaseOut));
            DepressAnimation.Add(() => state = TileState.Idle);
            break;
          // Eases from the current depth to fully pressed (1) and holds there until the next state
          // change.
          case TileState.Depressed:
            EnqueueAnimation(
                new TwoPointAnimation<FloatTransform>(
                    LastDepress,
                    1,
                    DepressTime,
                    InterpFuncs.EaseOut));
            break;
        }
        // Stored after queuing. Canceled is later overwritten to Idle by the callback queued
        // above.
        state = value;
      }
    }

    /// <summary>
    /// A tile can start a match only if its type eats tiles, it is alive, its sleep counter is 0 or
    /// below, and it is not inactive for the time of day.
    /// </summary>
    public bool CanStartMatch {
      get {
        return Type.EatsTiles && !IsDead && TurnsBeforeWakesUp <= 0
          && !IsInactiveBecauseOfTimeOfDay;
      }
    }

    /// <summary>
    /// True for types with default match behavior once the reproduction counter is 1 or less.
    /// BuildMatchAnimation then shrinks the traveling creature and adds the spawn pulse.
    /// </summary>
    public bool SpawnsWhenMakingMatch {
      get {
        return Type.MatchBehavior == MatchBehavior.Default
            && MatchesBeforeNextReproduction <= 1;
      }
    }

    /// <summary>
    /// Compared against 1 by SpawnsWhenMakingMatch; this class only reads it.
    /// </summary>
    public int MatchesBeforeNextReproduction;

    // Read only by the unused Savannah predicates in MissionTypes.Savannah.BombPowerChecks.cs; nothing sets it.
    public int BombPower;

    /// <summary>
    /// Decides whether this tile can join the matcher's chain right after lastMatched. A tile with
    /// a tutorial tag accepts only matchers carrying the same tag. Under MatchMixing.All the mixing
    /// test passes; under None, lastMatched must share this tile's type or the matcher's type; any
    /// other mode rejects. Finally the matcher must be able to start a match, and its type must be
    /// able to eat this tile.
    /// </summary>
    public bool CanBeMatchedBy(PuzzleTile matcher, PuzzleTile lastMatched) {
      if (TutorialHackID.HasValue && TutorialHackID != matcher.TutorialHackID)
        return false;

      var canBeMatched = false;

      switch (matcher.Type.MatchMixingAllowed) {
        case MatchMixing.All:
          canBeMatched = true;
          break;
        case MatchMixing.None:
          // Example: with matcher type A and lastMatched of type B, a candidate of type B passes
          // and one of type C fails. If lastMatched is of type A, every candidate passes this
          // test.
          canBeMatched = lastMatched.Type == Type
              || lastMatched.Type == matcher.Type;
          break;
        default:
          break;
      }

      if (!canBeMatched)
        return false;

      return matcher.CanStartMatch && matcher.Type.CanEatTile(this);
    }

    /// <summary>
    /// Creature animation created once from the type. The property setters switch its variant, and
    /// GetSprite samples it at lastUpdateTime.
    /// </summary>
    private Maybe<ZIAnim> TileAnimation;

    /// <summary>
    /// When set, matching is limited to matchers with the same value; see CanBeMatchedBy.
    /// </summary>
    public Maybe<int> TutorialHackID;

    /// <summary>
    /// Clears the queue as of the current clock, then adds the new tween. The State cases start
    /// each tween at LastDepress, so the depth continues from where it is.
    /// </summary>
    private void EnqueueAnimation(IAnimatable<FloatTransform> anim) {
      DepressAnimation.Clear(lastUpdateTime);
      DepressAnimation.Add(anim);
    }

    /// <summary>
    /// Only moves the local clock forward; nothing is sampled here.
    /// </summary>
    public void Update(double elapsedTime) {
      lastUpdateTime += (float)elapsedTime;
    }

    /// <summary>
    /// Per-turn step. A live tile with a timer counts down by one, unless it is inactive for the
    /// time of day; hatching tiles count regardless. Reaching 0 or below clamps the counter to 0
    /// and kills the tile. For example, DeathTimer 1 becomes 0 and IsDead is set.
    /// </summary>
    public void AdvanceDeathTimer(bool deathSpiralIsHappening = false) {
      // A hatching tile with a timer is skipped entirely during a death spiral, so its sleep
      // counter is not lowered either.
      if (DeathTimer.HasValue && deathSpiralIsHappening && HatchesInto.HasValue)
        return;

      if (DeathTimer.HasValue && Type.DeathTimer.HasValue && !IsDead) {
        if (!IsInactiveBecauseOfTimeOfDay || HatchesInto.HasValue) {
          DeathTimer = DeathTimer.Value - 1;
          if (DeathTimer.Value <= 0) {
            DeathTimer = 0;
            IsDead = true;
          }
        }
      }

      // Runs on every call that gets past the early return, for live and dead tiles alike.
      TurnsBeforeWakesUp--;
    }

    /// <summary>
    /// Passing through Canceled makes the Idle assignment take effect even when the tile is already
    /// Idle. The Idle branch then queues the rebound, which starts from at least 0.3.
    /// </summary>
    public void PlayDeployAnimation() {
      State = TileState.Canceled;
      State = TileState.Idle;
    }

    /// <summary>
    /// Stays in Ability until another setter picks a new variant.
    /// </summary>
    public void PlayAbilityAnimation() {
      if (TileAnimation.HasValue)
        TileAnimation.Value.Variant = AnimationVariants.Ability;
    }

    /// <summary>
    /// Uses a fresh animation instance, separate from TileAnimation. The queue starts from the
    /// current sprite, plays Leave at the start square, then switches to Enter with the emerge
    /// sound and plays at the end square, and finally shows the tile sprite again. The submerge
    /// sound plays at build time, and animationLength is a fixed 1.
    /// </summary>
    public PuzzleLayerItem<IAnimatable<Scene>> BuildSharkProwlAnimation(
        Index2 startSquare,
        Index2 endSquare,
        out float animationLength) {
      Verify.Require(Type.Animation.HasValue, "Missing animation for the Shark!");

      var anim = Type.Animation.Value.Create();
      hideTileSprite = true;
      var animations = new AnimationQueue<Scene>(GetSprite(0));
      Sounds.SharkSubmerge.Play();

      anim.Variant = AnimationVariants.Leave;
      animations.Add(anim.WithTransform(GameGlobal.GetCenterOfSquare(startSquare)));
      animations.Add(() => {
        Sounds.SharkEmerge.Play();
        anim.Variant = AnimationVariants.Enter;
      });
      animations.Add(anim.WithTransform(GameGlobal.GetCenterOfSquare(endSquare)));
      animations.Add(() => hideTileSprite = false);

      animationLength = 1f;
      return new PuzzleLayerItem<IAnimatable<Scene>>(PuzzleLayer.TileOverlay, animations, endSquare);
    }

    /// <summary>
    /// Same sequence as the shark build, with the fly sound played at build time and
    /// animationLength set to 1.5.
    /// </summary>
    public PuzzleLayerItem<IAnimatable<Scene>> BuildVultureFlyAnimation(
        Index2 startSquare,
        Index2 endSquare,
        out float animationLength) {
      Verify.Require(Type.Animation.HasValue, "Missing animation for the Vulture!");

      var anim = Type.Animation.Value.Create();
      Sounds.VultureFly.Play();
      hideTileSprite = true;

      var animations = new AnimationQueue<Scene>(GetSprite(0));
      anim.Variant = AnimationVariants.Leave;
      animations.Add(anim.WithTransform(GameGlobal.GetCenterOfSquare(startSquare)));
      animations.Add(() => anim.Variant = AnimationVariants.Enter);
      animations.Add(anim.WithTransform(GameGlobal.GetCenterOfSquare(endSquare)));
      animations.Add(() => hideTileSprite = false);

      animationLength = 1.5f;
      return new PuzzleLayerItem<IAnimatable<Scene>>(
          PuzzleLayer.TileOverlay, animations, endSquare);
    }

    /// <summary>
    /// Matches the vulture build step for step, including its sound.
    /// </summary>
    public PuzzleLayerItem<IAnimatable<Scene>> BuildHawkFlyAnimation(
        Index2 startSquare,
        Index2 endSquare,
        out float animationLength) {
      Verify.Require(Type.Animation.HasValue, "Missing animation for the Hawk!");

      var anim = Type.Animation.Value.Create();
      Sounds.VultureFly.Play();
      hideTileSprite = true;

      var animations = new AnimationQueue<Scene>(GetSprite(0));
      anim.Variant = AnimationVariants.Leave;
      animations.Add(anim.WithTransform(GameGlobal.GetCenterOfSquare(startSquare)));
      animations.Add(() => anim.Variant = AnimationVariants.Enter);
      animations.Add(anim.WithTransform(GameGlobal.GetCenterOfSquare(endSquare)));
      animations.Add(() => hideTileSprite = false);

      animationLength = 1.5f;
      return new PuzzleLayerItem<IAnimatable<Scene>>(
          PuzzleLayer.TileOverlay, animations, endSquare);
    }

    /// <summary>
    /// Throws the type's static scene along a ballistic path from the start square's centre to the
    /// end's over 0.4, with initial vector (0, -750). It then plays the eat sound and sets Enter on
    /// the fresh instance, and finally shows the tile sprite again.
    /// </summary>
    public PuzzleLayerItem<IAnimatable<Scene>> BuildArcticFoxProwlAnimation(
        Index2 startSquare,
        Index2 endSquare,
        out float animationLength) {
      Verify.Require(Type.Animation.HasValue, "Missing animation for the Arctic Fox!");

      var anim = Type.Animation.Value.Create();
      hideTileSprite = true;

      var animations = new AnimationQueue<Scene>(GetSprite(0));
      var scene = Type.Scene.Center().Add(Scene.Pushpin(ConsumeParticleSpawner.Pushpin));
      var sceneAnimation = scene.AsAnimatable();
      var start = GameGlobal.GetCenterOfSquare(startSquare);
      var end = GameGlobal.GetCenterOfSquare(endSquare);
      animations.Add(sceneAnimation.WithTransform(Animatable.Ballistic(
          Transform2.Identity.WithPos(start),
          Transform2.Identity.WithPos(end),
          new Vector2(0, -750),
          0.4f)));
      animations.Add(() => {
        Sounds.FoxWolfEat.Play();
        anim.Variant = AnimationVariants.Enter;
      });
      animations.Add(() => hideTileSprite = false);

      animationLength = 0.4f;
      return new PuzzleLayerItem<IAnimatable<Scene>>(
          PuzzleLayer.TileOverlay, animations, endSquare);
    }

    /// <summary>
    /// Same arc and timing as the arctic fox build, without the eat sound.
    /// </summary>
    public PuzzleLayerItem<IAnimatable<Scene>> BuildSquirrelProwlAnimation(
        Index2 startSquare,
        Index2 endSquare,
        out float animationLength) {
      Verify.Require(Type.Animation.HasValue, "Missing animation for the Squirrel!");

      var anim = Type.Animation.Value.Create();
      hideTileSprite = true;

      var animations = new AnimationQueue<Scene>(GetSprite(0));
      var scene = Type.Scene.Center().Add(Scene.Pushpin(ConsumeParticleSpawner.Pushpin));
      var sceneAnimation = scene.AsAnimatable();
      var start = GameGlobal.GetCenterOfSquare(startSquare);
      var end = GameGlobal.GetCenterOfSquare(endSquare);
      animations.Add(sceneAnimation.WithTransform(Animatable.Ballistic(
          Transform2.Identity.WithPos(start),
          Transform2.Identity.WithPos(end),
          new Vector2(0, -750),
          0.4f)));
      animations.Add(() => {
        anim.Variant = AnimationVariants.Enter;
      });
      animations.Add(() => hideTileSprite = false);

      animationLength = 0.4f;
      return new PuzzleLayerItem<IAnimatable<Scene>>(
          PuzzleLayer.TileOverlay, animations, endSquare);
    }

    /// <summary>
    /// Like the zebra charge, but the launch is randomized. UnityEngine.Random.value lies in [0,
    /// 1], so speed falls between -250 and -750 and time between 0.4 and 1.2. For example, a value
    /// of 0.5 gives speed -500 and time 0.8.
    /// </summary>
    public PuzzleLayerItem<IAnimatable<Scene>> BuildMigrationAnimation(
        Index2 startSquare,
        Index2 endSquare,
        out float animationLength) {
      Verify.Require(Type.Animation.HasValue, "Missing animation for the Zebra!");

      var anim = Type.Animation.Value.Create();
      hideTileSprite = true;

      var animations = new AnimationQueue<Scene>(GetSprite(0));
      var scene = Type.Scene.Center().Add(Scene.Pushpin(ConsumeParticleSpawner.Pushpin));
      var sceneAnimation = scene.AsAnimatable();
      var start = GameGlobal.GetCenterOfSquare(startSquare);
      var end = GameGlobal.GetCenterOfSquare(endSquare);

      // Only the sign of each axis of the step is kept, so distance does not change the vector and
      // diagonal steps get a unit component on both axes. For example, a step of (2, 0) gives (1,
      // 0), and with speed -500 the vector is (-500, 0).
      var diff = endSquare - startSquare;
      var diffVector = new Vector2((float)Math.Sign(diff.I), (float)Math.Sign(diff.J));
      float speed = -500f * (0.5f + UnityEngine.Random.value);
      float time = 0.8f * (0.5f + UnityEngine.Random.value);

      animations.Add(sceneAnimation.WithTransform(Animatable.Ballistic(
          Transform2.Identity.WithPos(start),
          Transform2.Identity.WithPos(end),
          speed * diffVector,
          time)));
      animations.Add(() => {
        anim.Variant = AnimationVariants.Enter;
      });
      animations.Add(() => hideTileSprite = false);

      animationLength = 0.4f;
      return new PuzzleLayerItem<IAnimatable<Scene>>(
          PuzzleLayer.TileOverlay, animations, endSquare);
    }

    /// <summary>
    /// Fixed form of the migration arc: -750 times the direction signs over 0.4. For example, a
    /// step of (0, -1) gives the vector (0, 750).
    /// </summary>
    public PuzzleLayerItem<IAnimatable<Scene>> BuildZebraChargeAnimation(
        Index2 startSquare,
        Index2 endSquare,
        out float animationLength) {
      Verify.Require(Type.Animation.HasValue, "Missing animation for the Zebra!");

      var anim = Type.Animation.Value.Create();
      hideTileSprite = true;

      var animations = new AnimationQueue<Scene>(GetSprite(0));
      var scene = Type.Scene.Center().Add(Scene.Pushpin(ConsumeParticleSpawner.Pushpin));
      var sceneAnimation = scene.AsAnimatable();
      var start = GameGlobal.GetCenterOfSquare(startSquare);
      var end = GameGlobal.GetCenterOfSquare(endSquare);

      var diff = endSquare - startSquare;
      var diffVector = new Vector2((float)Math.Sign(diff.I), (float)Math.Sign(diff.J));

      animations.Add(sceneAnimation.WithTransform(Animatable.Ballistic(
          Transform2.Identity.WithPos(start),
          Transform2.Identity.WithPos(end),
          -750 * diffVector,
          0.4f)));
      animations.Add(() => {
        anim.Variant = AnimationVariants.Enter;
      });
      animations.Add(() => hideTileSprite = false);

      animationLength = 0.4f;
      return new PuzzleLayerItem<IAnimatable<Scene>>(
          PuzzleLayer.TileOverlay, animations, endSquare);
    }

    /// <summary>
    /// Slides the static scene straight from start to end over 0.125 with the caller's easing.
    /// Unlike the prowl builds, it queues no callback to show the tile sprite again;
    /// BuildOrcaUnhide does that separately.
    /// </summary>
    public PuzzleLayerItem<IAnimatable<Scene>> BuildOrcaDevourAnimation(
        Index2 startSquare,
        Index2 endSquare,
        out float animationLength,
        InterpFunc interpFunc) {
      Verify.Require(Type.Animation.HasValue, "Missing animation for the Orca!");

      var anim = Type.Animation.Value.Create();
      hideTileSprite = true;

      var animations = new AnimationQueue<Scene>(GetSprite(0));
      var scene = Type.Scene.Center().Add(Scene.Pushpin(ConsumeParticleSpawner.Pushpin));
      var sceneAnimation = scene.AsAnimatable();
      var start = GameGlobal.GetCenterOfSquare(startSquare);
      var end = GameGlobal.GetCenterOfSquare(endSquare);
      animations.Add(sceneAnimation.WithTransform(Animatable.TwoPoint(
          start, end, 0.125f, interpFunc)));
      animations.Add(() => {
        anim.Variant = AnimationVariants.Enter;
      });

      animationLength = 0.125f;
      return new PuzzleLayerItem<IAnimatable<Scene>>(
          PuzzleLayer.TileOverlay, animations, endSquare);
    }

    /// <summary>
    /// Clears hideTileSprite at once and returns a queue holding only the current sprite at the
    /// given square.
    /// </summary>
    public PuzzleLayerItem<IAnimatable<Scene>> BuildOrcaUnhide(Index2 location) {
      hideTileSprite = false;
      var animations = new AnimationQueue<Scene>(GetSprite(0));
      return new PuzzleLayerItem<IAnimatable<Scene>>(
          PuzzleLayer.TileOverlay, animations, location);
    }

    /// <summary>
    /// Moves the static scene straight from start to end over 1 with EaseIn, then plays the emerge
    /// sound and sets Enter, then shows the tile sprite again. animationLength is set to 0.4.
    /// </summary>
    public PuzzleLayerItem<IAnimatable<Scene>> BuildOrcaProwlAnimation(
        Index2 startSquare,
        Index2 endSquare,
        out float animationLength) {
      Verify.Require(Type.Animation.HasValue, "Missing animation for the Orca Whale!");

      var anim = Type.Animation.Value.Create();
      hideTileSprite = true;

      var animations = new AnimationQueue<Scene>(GetSprite(0));
      var scene = Type.Scene.Center().Add(Scene.Pushpin(ConsumeParticleSpawner.Pushpin));
      var sceneAnimation = scene.AsAnimatable();
      var start = GameGlobal.GetCenterOfSquare(startSquare);
      var end = GameGlobal.GetCenterOfSquare(endSquare);
      animations.Add(sceneAnimation.WithTransform(Animatable.TwoPoint(
          start, end, 1f, InterpFuncs.EaseIn)));
      animations.Add(() => {
        Sounds.SharkEmerge.Play();
        anim.Variant = AnimationVariants.Enter;
      });
      animations.Add(() => hideTileSprite = false);

      animationLength = 0.4f;
      return new PuzzleLayerItem<IAnimatable<Scene>>(
          PuzzleLayer.TileOverlay, animations, endSquare);
    }

    /// <summary>
    /// Plays the submerge sound at once and hides the tile sprite. It returns the Leave animation
    /// on the underlay layer at the square; nothing here shows the sprite again.
    /// </summary>
    public PuzzleLayerItem<IAnimatable<Scene>> BuildWhaleLeaveAnimation(
        Index2 square, out float animationLength) {
      Verify.Require(Type.Animation.HasValue && Type == PuzzleTileTypes.Whale, "Missing Whale animation!");

      var anim = Type.Animation.Value.Create();
      Sounds.WhaleSubmerge.Play();

      anim.Variant = AnimationVariants.Leave;
      hideTileSprite = true;

      animationLength = 1f;
      return new PuzzleLayerItem<IAnimatable<Scene>>(
          PuzzleLayer.TileUnderlay,
          anim.WithTransform(GameGlobal.GetCenterOfSquare(square)),
          square);
    }

    /// <summary>
    /// Scale of the traveling creature in spawning matches, and the resting size of the spawn
    /// pulse.
    /// </summary>
    private static readonly Vector2 MatchTileScale = new Vector2(0.8f, 0.8f);

    /// <summary>
    /// squares[0] anchors the returned item and is not consumed; each later square is consumed as
    /// the creature's pushpin reaches it. pathSegments are the turning points of the path the
    /// creature walks. The result wraps the movement queue in a ConsumeParticleSpawner, and
    /// onComplete runs at the end of the queue.
    /// </summary>
    public PuzzleLayerItem<IAnimatable<Scene>> BuildMatchAnimation(
        PuzzleGridWidget puzzle,
        Index2[] squares,
        Index2[] pathSegments,
        Action onComplete) {
      // Assume that the list of squares has at least one square.
      var consumeSquare = squares.First();

      // Fungus types use a timed group of eat animations instead of a traveling creature. They
      // skip everything below, including the eat-sound choice.
      if (Type.MatchAnimation == MatchAnimation.Fungus)
        return new PuzzleLayerItem<IAnimatable<Scene>>(PuzzleLayer.TileOverlay,
            BuildFungusMatchAnimation(puzzle, squares, onComplete), consumeSquare);

      // This is only used for making matches which spawn a new creature.
      var innerScale = new Transform2(Vector2.Zero, new Degrees(), MatchTileScale, 1f);
      // 2 * zValue is the depth used by every transform in the traveling animation.
      innerScale.SetSortOrder(zValue+zValue);

      // SecondEatSound pairs a tile type with another sound. That sound plays only when the
      // chain's last square holds the paired type; every other chain plays EatSound.
      if (Type.SecondEatSound.HasValue) {
        if (puzzle.Tiles[squares[squares.Length - 1]].Type == Type.SecondEatSound.Value.Key) {
          Type.SecondEatSound.Value.Value.Play();
        } else {
          Type.EatSound.Play();
        }
      } else {
        Type.EatSound.Play();
      }

      hideTileSprite = true;

      // Do the match animation to move creatures to eat at the consumed square based on paths.
      var windupTime = 0f;

      // The pushpin travels with the scene, so ConsumeParticleSpawner can read which square the
      // creature is over each time it is sampled.
      var scene = Type.Scene.Center().Translate(0, 0, zValue + zValue).Add(Scene.Pushpin(ConsumeParticleSpawner.Pushpin, new Vector2()));
      var sceneAnimation = scene.AsAnimatable();

      // The queue starts on the untransformed static scene, and each path segment appends its
      // moves below.
      var animations = new AnimationQueue<Scene>(scene);
      // Segment i runs from pathSegments[i-1] to pathSegments[i]. With fewer than two points, no
      // movement is queued.
      for (var i = 1; i < pathSegments.Length; ++i) {
        var segmentStart = pathSegments[i - 1];
        var segmentEnd = pathSegments[i];
        var numSquaresInSegment = segmentStart.EvlatiaDistanceTo(segmentEnd);

        // Travel time grows with the square count; for example, a three-square segment takes 3 ×
        // 0.1 = 0.3.
        var segmentLength = MatchMoveTileTime * numSquaresInSegment;
        var matchStartScreenSpacePosition = GameGlobal.GetCenterOfSquare(segmentStart);

        // start minus end points against the direction of travel, so the backup point sits behind
        // the segment start: 30 units on the first segment and 14 on later ones.
        var actualDiff = segmentStart - segmentEnd;
        var diff = new Vector2(actualDiff.I, actualDiff.J);
        var backupPosition = diff.Normalized() * (i == 1 ? 30 : 14) + matchStartScreenSpacePosition;
        var matchEndScreenSpacePosition = GameGlobal.GetCenterOfSquare(segmentEnd);
        var startTransform = new Transform2(matchStartScreenSpacePosition, new Degrees(), new Vector2(), 1f);
        startTransform.SetSortOrder(zValue+zValue);
        var endTransform = new Transform2(matchEndScreenSpacePosition, new Degrees(), new Vector2(), 1f);
        endTransform.SetSortOrder(zValue+zValue);
        var backupTransform = new Transform2(backupPosition, new Degrees(), new Vector2(), 1f);
        backupTransform.SetSortOrder(zValue+zValue);
        // Only the first segment winds up, easing from the start square back to its backup point
        // over MatchWindupTime.
        if (i == 1) {
          animations.Add(sceneAnimation.WithTransform(Animatable.TwoPoint(
              startTransform,
              backupTransform,
              MatchWindupTime, InterpFuncs.EaseOut)));
          windupTime += MatchWindupTime;

          // In spawning matches, the rest of the trip is drawn at 0.8 scale, and the resting
          // sprite is shown again right after the windup.
          if (SpawnsWhenMakingMatch) {
            sceneAnimation = sceneAnimation.WithTransform(innerScale);
            animations.Add(() => hideTileSprite = false);
          }
        }
        // Each segment moves from its own backup point to its end square over segmentLength.
        animations.Add(sceneAnimation.WithTransform(Animatable.TwoPoint(
            backupTransform,
            endTransform,
            segmentLength, InterpFuncs.EaseOut)));
        windupTime += segmentLength;
      }

      // Spawn pulse at the last path point: grows from 0.8 to 1.3 over 0.05, plays the pop sound,
      // then shrinks back to 0.8 over 0.15.
      if (SpawnsWhenMakingMatch) {
        var matchEndScreenSpacePosition = GameGlobal.GetCenterOfSquare(pathSegments[pathSegments.Length - 1]);
        var spawnStartTransform = innerScale.WithPos(matchEndScreenSpacePosition);
        spawnStartTransform.SetSortOrder(zValue+zValue);
        var spawnEndTransform = new Transform2(matchEndScreenSpacePosition, new Degrees(), new Vector2(1.3f, 1.3f), 1f);
        spawnEndTransform.SetSortOrder(zValue+zValue);

        animations.Add(scene.AsAnimatable().WithTransform(Animatable.TwoPoint(
            spawnStartTransform,
            spawnEndTransform,
            0.05f, InterpFuncs.EaseOut)));
        animations.Add(() => Sounds.NewCreaturePop.Play());
        animations.Add(scene.AsAnimatable().WithTransform(Animatable.TwoPoint(
            spawnEndTransform,
            spawnStartTransform,
            0.15f, InterpFuncs.EaseIn)));
      }

      if (hideTileSprite)
        animations.Add(() => hideTileSprite = false);

      // Queued last, so it runs after every movement and spawn step.
      animations.Add(onComplete);

      // Skip(1) keeps the anchor square out of the set the spawner consumes.
      return new PuzzleLayerItem<IAnimatable<Scene>>(PuzzleLayer.TileOverlay,
          new ConsumeParticleSpawner(puzzle, animations, squares.Skip(1)), consumeSquare);
    }

    // Used by Fungus animations.
    private IAnimatable<Scene> BuildFungusMatchAnimation(
        PuzzleGridWidget puzzle,
        Index2[] squares,
        Action onComplete) {
      // Built as a time-keyed group instead of a queue. Leave starts at 0 on the first square, and
      // each later square gets an Eat animation and a consume callback 0.1 after the previous one.
      // For example, with three squares the eats run at 0 and 0.1, Enter starts at 0.2 on the last
      // square, and the pop and onComplete run at 0.63.
      Verify.Require(TileAnimation.HasValue, "Missing fungus match animation!");

      var animation = new AnimationGroup<Scene, Nothing>(Nothing.Value);

      Type.EatSound.Play();
      hideTileSprite = true;

      var anim = Type.Animation.Value.Create();
      anim.Variant = AnimationVariants.Leave;
      // Positions the Leave animation at the square's index times SquareSize plus half a square.
      animation.Add(0, anim.WithTransform(squares.First() * GameGlobal.SquareSize +
          GameGlobal.SquareSize * 0.5f));

      var time = 0f;
      foreach (var square in squares.Skip(1)) {
        anim = Type.Animation.Value.Create();
        anim.Variant = AnimationVariants.Eat;
        animation.Add(time, anim.WithTransform(GameGlobal.GetCenterOfSquare(square)));

        // Looked up at build time, but the consume animation is scheduled only when the group
        // reaches this time.
        var consumedTile = puzzle.GetTile(square);
        if (consumedTile.HasValue) {
          animation.Add(time, _ => {
            puzzle.ScheduleAnimation(0, consumedTile.Value.BuildConsumeAnimation(square));
          });
        }

        time += 0.1f;
      }

      anim = Type.Animation.Value.Create();
      anim.Variant = AnimationVariants.Enter;
      animation.Add(time, anim.WithTransform(squares[squares.Length - 1] * GameGlobal.SquareSize +
          GameGlobal.SquareSize * 0.5f));
      time += 0.43f;

      animation.Add(time, _ => {
        Sounds.FungusPop.Play();
        hideTileSprite = false;
        onComplete();
      });

      return animation;
    }

    /// <summary>
    /// With spawn, the creature moves all the way to toSquare in 0.3. Otherwise it lunges halfway
    /// in 0.1 and returns in MatchWindupTime (0.2), so both cases total 0.3, the value reported in
    /// animationLength. Returns a bare queue, not a layer item.
    /// </summary>
    public IAnimatable<Scene> BuildLungeAnimation(Index2 fromSquare, Index2 toSquare,
                                                  bool spawn,
                                                  out float animationLength) {
      var scene = Type.Scene.Center();
      var sceneAnimation = scene.AsAnimatable();
      var start = GameGlobal.GetCenterOfSquare(fromSquare);
      var end = spawn ?
          GameGlobal.GetCenterOfSquare(toSquare) :
          start + (GameGlobal.GetCenterOfSquare(toSquare) - start) * 0.5f;

      const float lungeTime = 0.3f;

      var animations = new AnimationQueue<Scene>(scene);

      // Hide tile.
      animations.Add(() => hideTileSprite = true);

      // Lunge.
      animations.Add(sceneAnimation.WithTransform(Animatable.TwoPoint(
          start, end,
          spawn ? lungeTime : lungeTime / 3, InterpFuncs.EaseIn)));

      // Return to starting position.
      if (!spawn) {
        animations.Add(sceneAnimation.WithTransform(Animatable.TwoPoint(
            end, start, MatchWindupTime, InterpFuncs.Linear)));
      }

      // Show tile.
      animations.Add(() => hideTileSprite = false);

      animationLength = lungeTime;
      return animations;
    }

    /// <summary>
    /// Starts the sprite offset by -960 on Y and eases it to the square's centre over 0.5, then
    /// shows the tile sprite again.
    /// </summary>
    public PuzzleLayerItem<IAnimatable<Scene>> BuildFallAnimation(Index2 square) {
      hideTileSprite = true;

      var position = GameGlobal.GetCenterOfSquare(square);

      var animations = new AnimationQueue<Scene>(GetSprite(0));
      animations.Add(GetSprite(0).AsAnimatable().WithTransform(Animatable.TwoPoint(
          new Transform2(position + new Vector2(0, -960)),
          new Transform2(position),
          0.5f,
          InterpFuncs.EaseIn)));
      animations.Add(() => hideTileSprite = false);

      return new PuzzleLayerItem<IAnimatable<Scene>>(PuzzleLayer.TileSprite, animations, square);
    }

    /// <summary>
    /// Shrinks the sprite from full to half size around its own origin over ConsumeShrinkTime, then
    /// places the result at the square's centre. Nothing here clears hideTileSprite, so the resting
    /// sprite stays hidden afterwards.
    /// </summary>
    public PuzzleLayerItem<IAnimatable<Scene>> BuildConsumeAnimation(Index2 square) {
      hideTileSprite = true;

      var innerStartTransform =
          new Transform2(0, 0, new Degrees(), 1f, 1f, 1f);
      innerStartTransform.SetSortOrder(zValue);
      var innerEndTransform =
          new Transform2(0, 0, new Degrees(), 0.5f, 0.5f, 1f);
      innerEndTransform.SetSortOrder(zValue);
      var outerEndTransform =
          new Transform2(GameGlobal.GetCenterOfSquare(square), new Degrees(), new Vector2(),
                         1f);
      outerEndTransform.SetSortOrder(zValue);

      return new PuzzleLayerItem<IAnimatable<Scene>>(PuzzleLayer.TileSprite,
          GetSprite(0).AsAnimatable()
                        .WithTransform(Animatable.TwoPoint(
                            innerStartTransform,
                            innerEndTransform,
                            ConsumeShrinkTime, InterpFuncs.EaseIn))
                        .WithTransform(outerEndTransform),
          square);
    }

    /// <summary>
    /// Types without a death effect return ParticleEmitter.Null, so ConsumeParticleSpawner can
    /// spawn particles for every tile. Otherwise the emitter sits at the square's centre with the
    /// overlay layer's sort order.
    /// </summary>
    public ParticleEmitter BuildConsumeParticles(Index2 square) {
      if (!Type.DeathParticleEffect.HasValue)
        return ParticleEmitter.Null;

      return new ParticleEmitter(
          Type.DeathParticleEffect.Value,
          100,
          GameGlobal.GetCenterOfSquare(square),
          new Layer(PuzzleLayer.TileOverlay, square).SortOrder,
          Type.ParticleSpawnCount);
    }

    /// <summary>
    /// Refills a live tile's counter to the type's full value; dead tiles and tiles without a timer
    /// are left alone.
    /// </summary>
    public void ResetDeathTimer() {
      if (DeathTimer.HasValue && !IsDead)
        DeathTimer = Type.DeathTimer.Value;
    }

    /// <summary>
    /// Animated types sample their creature animation at the local clock; static types choose the
    /// dead or live scene. For live tiles with a secondary scene, transitionProgress crossfades
    /// between the two. For example, 0.25 draws the primary at alpha 0.75 and the secondary at
    /// 0.25. Vertex positions are floored last.
    /// </summary>
    public Scene GetSprite(float transitionProgress) {
      var sprite = TileAnimation.HasValue ? TileAnimation.Value.GetAt(lastUpdateTime) :
          IsDead ?
          Type.SceneDead.Center() :
          Type.Scene.Center();
      if (!isDead) {
        sprite = Type.SecondaryScene.HasValue ?
            Scene.Group(
                sprite.WithAlpha(1 - transitionProgress),
                Type.SecondaryScene.Value.WithAlpha(transitionProgress).Center()) :
            sprite;
      }
      return sprite.WithFlooredVertexPositions();
    }

    /// <summary>
    /// Yields the ground first, then the tile sprite unless hidden, then at most one counter
    /// overlay. The press amount shifts positions by LastDepress × 10 on Y and blends the dim color
    /// toward light gray by the same amount. For example, 0.5 moves the tile 5 units and gives a
    /// half blend.
    /// </summary>
    public IEnumerable<PuzzleLayerItem<Scene>> GetScenes(
        EcosystemType ecosytem, Index2 square, Color4 conditionalDimColor,
        Color4 alwaysDimColor,
        float transitionProgress,
        bool animationsInProgress) {
      var squarePosition = new Vector2(0, LastDepress * DepressDistance) +
          GameGlobal.SquareSize * square;
      var depressScale = LastDepress;

      var color = conditionalDimColor.Blend(DepressDimColor, depressScale);

      // The ground uses alwaysDimColor only when conditional dimming is off (white) and
      // alwaysDimColor is not white. The ground is drawn 5 units lower on Y and shifted 0.05 in Z.
      yield return PuzzleLayerItem.Make(
          PuzzleLayer.TileBackground,
          ecosytem.GetGroundSceneFor(square, transitionProgress)
              .WithColor(
                  conditionalDimColor == Color4.White && alwaysDimColor != Color4.White ?
                  alwaysDimColor.Blend(DepressDimColor, depressScale) :
                  conditionalDimColor.Blend(DepressDimColor, depressScale))
              .Translate(
                  (squarePosition + new Vector2(0, -5)).X,
                  (squarePosition + new Vector2(0, -5)).Y,
                  0f)
              .Translate(0, 0, .05f), square);

      if (!hideTileSprite) {
        var startSquare = GameGlobal.SquareRect.Center + squarePosition;
        // These five types draw on TileSpriteBig. Other types draw on TileSprite: eaters at half
        // zValue depth and the rest at a quarter.
        if (Type != PuzzleTileTypes.Orca
            && Type != PuzzleTileTypes.Caribou
            && Type != PuzzleTileTypes.Elephant
            && Type != PuzzleTileTypes.Shark
            && Type != PuzzleTileTypes.Whale) {
          if (Type.EatsTiles) {
            // Only a dimmed tile gets the press-blended color; an undimmed tile stays white, so
            // pressing alone does not tint its sprite.
            yield return PuzzleLayerItem.Make(PuzzleLayer.TileSprite,
              GetSprite(transitionProgress)
                .Translate(startSquare.X, startSquare.Y, zValue / 2f)
                .WithColor(conditionalDimColor != Color4.White ? color : conditionalDimColor),
              square);
          }
          else {
            yield return PuzzleLayerItem.Make(PuzzleLayer.TileSprite,
              GetSprite(transitionProgress)
                .Translate(startSquare.X, startSquare.Y, zValue / 4f)
                .WithColor(conditionalDimColor != Color4.White ? color : conditionalDimColor),
              square);
          }
        } else {
          yield return PuzzleLayerItem.Make(PuzzleLayer.TileSpriteBig,
              GetSprite(transitionProgress)
                .Translate(startSquare.X, startSquare.Y, zValue / 4f)
                .WithColor(conditionalDimColor != Color4.White ? color : conditionalDimColor),
              square);
        }
      }

      // If the turn is still animating, the turn has in
      // fact not advanced.
      if (Type == PuzzleTileTypes.Whale || Type == PuzzleTileTypes.Elephant) {
        // Whale and Elephant show their count on the Timer overlay while it is positive. It is
        // hidden while the tile is pressed and animations are running.
        var currentlyAnimating = State == TileState.Depressed && animationsInProgress;
        if (!currentlyAnimating && DeathTimer.Value > 0) {
          var sleepTimer = Sprites.Tiles.Overlays.Timer.Scene.Add(
              Scene.Text(DeathTimer.Value.ToString(),
              L.GetFont(FontType.TitleSmall))
              .WithColor(Color4.Black)
              .MoveCenterTo(28, 19)
              .Translate(0, 0, zValue))
              .WithFlooredVertexPositions();
          // The overlay's position is baked into its translation at (-20, -18) from the square,
          // and the item is anchored at Index2.Zero.
          yield return PuzzleLayerItem.Make(PuzzleLayer.TileOverlay,
            sleepTimer.Translate(
                (squarePosition + new Vector2(-20, -18)).X,
                (squarePosition + new Vector2(-20, -18)).Y,
                zValue).WithColor(color),
            Index2.Zero);
        }
      } else if (Type.DeathTimer.HasValue && !IsDead && DeathTimer.Value <= 5 && !HatchesInto.HasValue) {
        // Other types show a death countdown only while alive, not hatching, and at 5 or fewer
        // turns; for example, a timer of 6 draws nothing here.
        var deathTimer = Sprites.Tiles.Overlays.Death.Scene.Add(
            Scene.Text(DeathTimer.Value.ToString(),
              L.GetFont(FontType.TitleSmall))
              .WithColor(Color4.Black)
              .MoveCenterTo(28, 19)
              .Translate(0, 0, zValue))
            .WithFlooredVertexPositions();
        yield return PuzzleLayerItem.Make(PuzzleLayer.TileOverlay,
          deathTimer.Translate(
              (squarePosition + new Vector2(-20, -18)).X,
              (squarePosition + new Vector2(-20, -18)).Y,
              zValue).WithColor(color),
          Index2.Zero);
      } else if (Type.DeathTimer.HasValue && HatchesInto.HasValue) {
        // Hatching tiles show their countdown whenever they have a timer, with no alive check.
        var hatchTimer = Sprites.Tiles.Overlays.Hatch.Scene.Add(
            Scene.Text(DeathTimer.Value.ToString(),
              L.GetFont(FontType.TitleSmall))
            .WithColor(Color4.Black)
            .MoveCenterTo(28, 19)
            .Translate(0, 0, zValue))
            .WithFlooredVertexPositions();

        // Without a nearby parent, types that need one get the NoHatch overlay in place of the
        // numbered countdown.
        if (!ParentNearby && Type.NeedsParentToHatch)
          hatchTimer = Sprites.Tiles.Overlays.NoHatch.Scene.WithFlooredVertexPositions();

        yield return PuzzleLayerItem.Make(
            PuzzleLayer.TileOverlay,
                hatchTimer.Translate(
                    (squarePosition + new Vector2(-20, -18)).X,
                    (squarePosition + new Vector2(-20, -18)).Y,
                    zValue).WithColor(color),
                Index2.Zero);
      } else if (!IsDead && Type.TurnsBetweenMatches > 0 &&
          turnsBeforeWakesUp <= 5 && turnsBeforeWakesUp >= 1) {
        // Last case: a sleep count from 1 to 5, shown for live types with a positive
        // TurnsBetweenMatches. A count of 0 or below shows nothing.
        var sleepTimer = Sprites.Tiles.Overlays.Sleepy.Scene.Add(
            Scene.Text(turnsBeforeWakesUp.ToString(),
              L.GetFont(FontType.TitleSmall))
              .WithColor(Color4.Black)
              .MoveCenterTo(28, 19)
              .Translate(0, 0, zValue))
            .WithFlooredVertexPositions();
        yield return PuzzleLayerItem.Make(PuzzleLayer.TileOverlay,
            sleepTimer.Translate(
                (squarePosition + new Vector2(-20, -18)).X,
                (squarePosition + new Vector2(-20, -18)).Y,
                zValue).WithColor(color),
            Index2.Zero);
      }
    }

    public override string ToString() {
      // Dead tiles get a "<DEAD>" prefix before the type name.
      return isDead ?
          "<DEAD> " + Type.Name :
          Type.Name;
    }

    /// <summary>
    /// Wraps an animation and inspects each sampled scene for the shared pushpin, mapping its
    /// location to a board square. The first time that square is one of the pending squares, it
    /// schedules the tile's consume animation and particles there. Each square fires at most once
    /// because it is removed from the set after it is handled.
    /// </summary>
    class ConsumeParticleSpawner : IAnimatable<Scene> {
      /// <summary>
      /// Shared handle that the match and prowl scenes attach, so the spawner can find the moving
      /// creature's position.
      /// </summary>
      public static readonly PushpinHandle Pushpin = new PushpinHandle();
      readonly PuzzleGridWidget puzzle;
      readonly IAnimatable<Scene> animation;
      readonly HashSet<Index2> squares;

      public ConsumeParticleSpawner(
          PuzzleGridWidget puzzle,
          IAnimatable<Scene> anim,
          IEnumerable<Index2> squaresToSpawnParticles) {
        this.puzzle = puzzle;
        this.animation = anim;
        // Copying into a set collapses duplicate squares and lets removals leave the caller's
        // sequence untouched.
        this.squares = new HashSet<Index2>(squaresToSpawnParticles, Index2.Comparer);
      }

      public AnimationStatus GetStatus(float time) {
        return animation.GetStatus(time);
      }

      public Scene GetAt(float time) {
        var scene = animation.GetAt(time);

        var pushpin = scene.FindPushpin(Pushpin);
        // A scene without the pushpin passes through unchanged.
        if (!pushpin.HasValue) {
          return scene;
        }

        var squarePosition = GameGlobal.GetSquareFromLocation(pushpin.Value);
        if (squares.Contains(squarePosition, Index2.Comparer)) {
          var tile = puzzle.GetTile(squarePosition);
          // An empty square is still removed below, so it is not looked up again.
          if (tile.HasValue) {
            puzzle.ScheduleAnimation(0.0f,
                                     tile.Value.BuildConsumeAnimation(squarePosition));
            puzzle.SpawnParticles(tile.Value.BuildConsumeParticles(squarePosition));
          }
          squares.Remove(squarePosition);
        }

        return scene;
      }

      /// <summary>
      /// Only the Default variant exists, and assignments are ignored.
      /// </summary>
      public AnimationVariant Variant {
        get {
          return AnimationVariant.Default;
        }
        set {
        }
      }

      public IEnumerable<AnimationVariant> AllVariants {
        get {
          return new[]{ AnimationVariant.Default };
        }
      }
    }
  }
}
