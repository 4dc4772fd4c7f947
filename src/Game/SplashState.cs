/*
 * Defines four scene transitions that each play the menu shuffle sound when constructed. For a
 * given progress value, each one composes the outgoing and incoming scenes with eased offsets.
 * EnterTransition slides the new scene in over an old one that stays still. ExitTransition slides
 * the old scene away from a new one that stays still. SwitchTransition moves both scenes together
 * so the new one pushes the old one out. LevelTransition ignores the scenes it is given and
 * animates the background and foreground parts of a level select state and a puzzle state,
 * reversing the motion depending on whether a mission is being entered.
 */
using Impeller;

namespace Game {
    /// <summary>
    /// Keeps the old scene fixed and slides the new one from an offset to its resting place;
    /// vertical offsets are 1232 units and horizontal ones 800.
    /// </summary>
    class EnterTransition : ITransition {
        private readonly Direction direction;

        public EnterTransition(Direction direction, float duration) {
            this.direction = direction;
            this.duration = duration;
            // The sound starts when the transition object is created, not when its first frame is
            // drawn.
            Sounds.MenuShuffle.Play();
        }
        float ITransition.Duration { get { return duration; } }
        Scene ITransition.GetScene(Scene oldScene, Scene newScene, float progress, LogicalResolution resolution) {
            var deltaVector = Vector2.Zero;
            // Up starts the new scene at +1232 in y and Down at -1232, each eased toward 0 as
            // progress advances; so an Up entrance draws the new scene shifted by (0, 1232) at the
            // start and by (0, 0) at the end. A direction outside the four cases leaves the offset
            // at zero.
            switch(direction) {
                case Direction.Up:
                    deltaVector = new Vector2(0.0f, Utility.Interp(1232, 0, progress, InterpFuncs.EaseInOut));
                    break;
                case Direction.Down:
                    deltaVector = new Vector2(0.0f, Utility.Interp(-1232, 0, progress, InterpFuncs.EaseInOut));
                    break;
                case Direction.Left:
                    deltaVector = new Vector2(Utility.Interp(800, 0, progress, InterpFuncs.EaseInOut), 0.0f);
                    break;
                case Direction.Right:
                    deltaVector = new Vector2(Utility.Interp(-800, 0, progress, InterpFuncs.EaseInOut), 0.0f);
                    break;
            }
            // The moving new scene is listed after the still old one in the group.
            return Scene.Group(
                oldScene,
                newScene.Translate(deltaVector)
            );
        }
        private readonly float duration;
    }
    class ExitTransition : ITransition {
        private readonly Direction direction;

        public ExitTransition(Direction direction, float duration) {
            this.direction = direction;
            this.duration = duration;
            Sounds.MenuShuffle.Play();
        }
        float ITransition.Duration { get { return duration; } }
        Scene ITransition.GetScene(Scene oldScene, Scene newScene, float progress, LogicalResolution resolution) {
            var deltaVector = Vector2.Zero;
            // Mirror of EnterTransition: offsets start at zero and grow to ±1232 or ±800, so the
            // old scene leaves while the new one, listed first, stays still.
            switch(direction) {
                case Direction.Up:
                    deltaVector = new Vector2(0.0f, Utility.Interp(0, -1232, progress, InterpFuncs.EaseInOut));
                    break;
                case Direction.Down:
                    deltaVector = new Vector2(0.0f, Utility.Interp(0, 1232, progress, InterpFuncs.EaseInOut));
                    break;
                case Direction.Left:
                    deltaVector = new Vector2(Utility.Interp(0, -800, progress, InterpFuncs.EaseInOut), 0.0f);
                    break;
                case Direction.Right:
                    deltaVector = new Vector2(Utility.Interp(0, 800, progress, InterpFuncs.EaseInOut), 0.0f);
                    break;
            }
            
            return Scene.Group(
                newScene,
                oldScene.Translate(deltaVector)
            );
        }
        private readonly float duration;
    }
    class SwitchTransition : ITransition {
        private readonly Direction direction;

        public SwitchTransition(Direction direction) {
            this.direction = direction;
            Sounds.MenuShuffle.Play();
        }
        /// <summary>
        /// Fixed duration of 0.5; unlike the other two slide transitions, this one takes no
        /// duration argument.
        /// </summary>
        float ITransition.Duration { get { return 0.5f; } }
        Scene ITransition.GetScene(Scene oldScene, Scene newScene, float progress, LogicalResolution resolution) {
            var deltaVector = Vector2.Zero;
            // Both scenes share the same eased offset, and the old scene is also shifted one full
            // step (1232 or 800) the opposite way so it stays adjacent to the new one. For Up at
            // the start, the new scene sits at +1232 and the old at 0; at the end, the new is at 0
            // and the old at -1232. Unknown directions fall through default into the Up case.
            switch(direction) {
                case Direction.Up:
                default:
                    deltaVector = new Vector2(0.0f, Utility.Interp(1232, 0, progress, InterpFuncs.EaseInOut));
                    return Scene.Group(oldScene.Translate(deltaVector).Translate(0, -1232, 0), newScene.Translate(deltaVector));
                case Direction.Down:
                    deltaVector = new Vector2(0.0f, Utility.Interp(-1232, 0, progress, InterpFuncs.EaseInOut));
                    return Scene.Group(oldScene.Translate(deltaVector).Translate(0, 1232, 0), newScene.Translate(deltaVector));
                case Direction.Left:
                    deltaVector = new Vector2(Utility.Interp(800, 0, progress, InterpFuncs.EaseInOut), 0.0f);
                    return Scene.Group(oldScene.Translate(deltaVector).Translate(-800, 0, 0), newScene.Translate(deltaVector));
                case Direction.Right:
                    deltaVector = new Vector2(Utility.Interp(-800, 0, progress, InterpFuncs.EaseInOut), 0.0f);
                    return Scene.Group(oldScene.Translate(deltaVector).Translate(800, 0, 0), newScene.Translate(deltaVector));
            }
        }
    }
    /// <summary>
    /// Ignores the scenes handed in by the transition system and rebuilds each frame from the two
    /// states' Background and Foreground parts.
    /// </summary>
    class LevelTransition : ITransition {
        private readonly LevelSelectState levelSelectState;
        private readonly PuzzleState puzzleState;
        private readonly bool intoMission;

        public LevelTransition(LevelSelectState levelSelectState, PuzzleState puzzleState, bool intoMission) {
            Duration = 0.5f;
            this.levelSelectState = levelSelectState;
            this.puzzleState = puzzleState;
            this.intoMission = intoMission;
            Sounds.MenuShuffle.Play();
        }

        public float Duration { get; private set; }

        Scene ITransition.GetScene(Scene oldScene, Scene newScene, float progress, LogicalResolution resolution) {
            // Distance the foregrounds travel: three target-resolution widths in portrait, two in
            // landscape.
            var width = resolution.IsPortrait ? GameGlobal.GetTargetResolution(resolution).X * 3 : GameGlobal.GetTargetResolution(resolution).X * 2;
            // s is the entering layout: the puzzle background eases from 610 (portrait) or 711
            // (landscape) to 0, the level select foreground leaves toward -width, and the puzzle
            // foreground arrives from +width.
            var s = Scene.Group(puzzleState.Background.Translate(
                    Utility.Interp(resolution.IsPortrait ? 610 : 711, 0, progress, InterpFuncs.EaseInOut),
                    0, 0),
                levelSelectState.Foreground.Translate(Utility.Interp(0, -width, progress, InterpFuncs.EaseInOut), 0, 0),
                puzzleState.Foreground.Translate(Utility.Interp(width, 0, progress, InterpFuncs.EaseInOut), 0, 0)
            );
            // s2 plays the same motion in reverse, for going from the puzzle back to level select.
            var s2 = Scene.Group(puzzleState.Background.Translate(
                    Utility.Interp(0, resolution.IsPortrait ? 610 : 711, progress, InterpFuncs.EaseInOut),
                    0, 0),
                levelSelectState.Foreground.Translate(Utility.Interp(-width, 0, progress, InterpFuncs.EaseInOut), 0, 0),
                puzzleState.Foreground.Translate(Utility.Interp(0, width, progress, InterpFuncs.EaseInOut), 0, 0)
            );
            // Both layouts are built on every call, but only the one matching intoMission is
            // returned, scaled about the center of the logical resolution.
            if(intoMission) {
                return s.ScaleAbout(new Vector2(UnityBehavior.width, UnityBehavior.height), new Vector2(resolution.Size.I / 2, resolution.Size.J / 2));
            } else {
                return s2.ScaleAbout(new Vector2(UnityBehavior.width, UnityBehavior.height), new Vector2(resolution.Size.I / 2, resolution.Size.J / 2));
            }
        }
    }
}
