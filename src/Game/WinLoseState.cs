/*
 * Shows a win or lose postcard that flies in, waits for a touch, flies out, and then hands over to
 * a graph state or level select. Update advances the flyin timer until a touch, handled in the
 * scene built by BuildScene, sets the flyout timer to zero. From then on Update advances only the
 * flyout timer and returns the transition once it reaches the animation duration. The dynamic
 * scene reads both timers each time it is evaluated to place the postcard. The resolution stored
 * by BuildScene is later passed to the transition.
 */
using System;
using System.Collections.Generic;
using Impeller;

namespace Game {
    public sealed class WinLoseState : IProgramState {
        /// <summary>
        /// Shared length of both keyframe animations; a touch is accepted, and the state is left,
        /// only once a timer reaches it.
        /// </summary>
        private static readonly float ForegroundAnimationDuration = 0.75f;
        private readonly IAnimatable<Transform2> foregroundFlyinAnimation = ForegroundFlyinAnimation.Create(null);
        private readonly MissionType mission;
        private readonly Maybe<PuzzleGraph> graphData;
        private readonly Scene foregroundScene;
        private readonly IAnimatable<Transform2> foregroundFlyoutAnimation = ForegroundFlyoutAnimation.Create(null);
        /// <summary>
        /// Holds no value until the player touches after the flyin; a value means the flyout is
        /// running and holds its elapsed time.
        /// </summary>
        private Maybe<double> flyoutAnimationTimer = Maybe.Nothing;
        /// <summary>
        /// Depth offset applied to the postcard relative to the corner sprites.
        /// </summary>
        private float zValue = -0.6f;
        private readonly bool newTrophyEarned;
        /// <summary>
        /// Set by BuildScene and read by Update when building WinLoseTransition.
        /// </summary>
        private LogicalResolution resolution;

        public WinLoseState(MissionType mission, Maybe<PuzzleGraph> graphData, bool wonNotLost, bool newTrophyEarned) {
            this.mission = mission;
            this.graphData = graphData;
            foregroundScene = wonNotLost
                                  ? (Scene)Sprites.Menus.Postcards.Win
                                  : (Scene)Sprites.Menus.Postcards.Lose;

            // Overrides the choice above by language: Spanish has its own postcards, Hindi uses
            // the English ones, and any other language throws, so construction fails.
            switch (L.CurrentLanguage) {
                case LocalizationLanguage.English:
                    foregroundScene = wonNotLost ? (Scene)Sprites.Menus.Postcards.Win : (Scene)Sprites.Menus.Postcards.Lose;
                    break;
                case LocalizationLanguage.Spanish:
                    foregroundScene = wonNotLost ? (Scene)Sprites.Menus.Postcards.Win_Spanish : (Scene)Sprites.Menus.Postcards.Lose_Spanish;
                    break;
                case LocalizationLanguage.Hindi:
                    foregroundScene = wonNotLost ? (Scene)Sprites.Menus.Postcards.Win : (Scene)Sprites.Menus.Postcards.Lose;
                    break;
                default:
                    throw new Exception("Unknown language.");
            }

            // The interlude plays at construction; the menu shuffle sound follows on the first
            // Update.
            this.newTrophyEarned = newTrophyEarned;
            (wonNotLost ? Sounds.WinInterlude : Sounds.LoseInterlude).Play();
        }

        /// <summary>
        /// Moves the postcard from -960 in y to its resting place over 0.75, and the flyout below
        /// moves it from rest to +960. Being static, both are built before any instance, so the
        /// Create calls in the field initializers see them.
        /// </summary>
        private static KeyFrameAnimationType<Transform2> ForegroundFlyinAnimation =
            new KeyFrameAnimationType<Transform2> {
                RunCount = 1,
                InterpFunc = InterpFuncs.EaseInOut,
                AllFrames = new KeyFrames<Transform2> {
                    {0.0f, new Transform2(0.0f, -960.0f, new Degrees(0.0f), 1.0f, 1.0f, 1.0f)},
                    {ForegroundAnimationDuration, new Transform2(0.0f, 0.0f, new Degrees(0.0f), 1.0f, 1.0f, 1.0f)},
                }
            };

                private static KeyFrameAnimationType<Transform2> ForegroundFlyoutAnimation =
            new KeyFrameAnimationType<Transform2> {
                RunCount = 1,
                InterpFunc = InterpFuncs.EaseInOut,
                AllFrames = new KeyFrames<Transform2> {
                    {0.0f, new Transform2(0.0f, 0.0f, new Degrees(0.0f), 1.0f, 1.0f, 1.0f)},
                    {ForegroundAnimationDuration, new Transform2(0.0f, 960.0f, new Degrees(0.0f), 1.0f, 1.0f, 1.0f)},
                }
            };

        Scene IProgramState.BuildScene(InputMethod inputMethod, LogicalResolution resolution) {
            // Portrait uses its own layout; landscape continues below.
            if (resolution.IsPortrait) {
                return BuildScenePortrait(inputMethod, resolution);
            }

            this.resolution = resolution;

            // Return scene.
            return Scene
                .Group(Scene.Dynamic(() => Scene.Group(BuildScenes())),
                       Scene.EventHandler<TouchDownEvent>(e => {
                            // A touch counts only after the flyin has finished and before a flyout
                            // has begun, so early or repeated touches are ignored.
                            if (flyinAnimationTimer >= ForegroundAnimationDuration && !flyoutAnimationTimer.HasValue) {
                                flyoutAnimationTimer =
                                   0.0; // Note: Setting this value to 0 triggers the transition to the next state.
                                Sounds.MenuShuffle.Play();
                            }
                        }))
                .Translate(-Resolutions.HalfMaxOffset(resolution));
        }

        /// <summary>
        /// Same touch handling as the landscape scene, with the portrait layout.
        /// </summary>
        private Scene BuildScenePortrait(InputMethod inputMethod, LogicalResolution resolution) {
            this.resolution = resolution;

            // Return scene.
            return Scene
                .Group(Scene.Dynamic(() => Scene.Group(BuildScenesPortrait())),
                       Scene.EventHandler<TouchDownEvent>(e => {
                            if (flyinAnimationTimer >= ForegroundAnimationDuration && !flyoutAnimationTimer.HasValue) {
                                flyoutAnimationTimer =
                                   0.0; // Note: Setting this value to 0 triggers the transition to the next state.
                                Sounds.MenuShuffle.Play();
                            }
                        }))
                .Translate(-Resolutions.HalfMaxOffset(resolution));
        }
        
        private IEnumerable<Scene> BuildScenes() {
            // Corner sprites are pinned to the corners of a 1280×960 area.
            yield return Sprites.Menus.Postcards.TopLeft.Scene.MoveTopLeftTo(new Vector2(0, 0));
            yield return Sprites.Menus.Postcards.BottomRight.Scene.MoveBottomRightTo(new Vector2(1280, 960));
            yield return Sprites.Menus.Postcards.BottomLeft.Scene.MoveBottomLeftTo(new Vector2(0, 960));
            yield return Sprites.Menus.Postcards.TopRight.Scene.MoveTopRightTo(new Vector2(1280, 0));

            // Foreground.
            if (flyoutAnimationTimer.HasValue) {
                // The postcard is centered at (640, 480), the middle of that area, then offset by
                // the current animation position: the flyout keyframes while flying out, the flyin
                // ones otherwise.
                yield return foregroundScene.Center()
                                            .Translate(640, 480, 0)
                                            .Translate(foregroundFlyoutAnimation.GetAt((float)flyoutAnimationTimer.Value).Position.X, foregroundFlyoutAnimation.GetAt((float)flyoutAnimationTimer.Value).Position.Y, zValue);
            } else {
                yield return foregroundScene.Center().Translate(640, 480, 0)
                                            .Translate(foregroundFlyinAnimation.GetAt((float)flyinAnimationTimer).Position.X, foregroundFlyinAnimation.GetAt((float)flyinAnimationTimer).Position.Y, zValue);
            }
        }

        private IEnumerable<Scene> BuildScenesPortrait() {
            yield return Sprites.Menus.Postcards.TopLeft.Scene.MoveTopLeftTo(new Vector2(0, 0));
            yield return Sprites.Menus.Postcards.BottomRight.Scene.MoveBottomRightTo(new Vector2(1280, 960));
            yield return Sprites.Menus.Postcards.BottomLeft.Scene.MoveBottomLeftTo(new Vector2(0, 960));
            yield return Sprites.Menus.Postcards.TopRight.Scene.MoveTopRightTo(new Vector2(1280, 0));

            // Foreground.
            if (flyoutAnimationTimer.HasValue) {
                // Portrait scales the postcard to 0.6 and centers it on the resolution's bounds
                // instead of the fixed point, while the corner sprites keep their landscape
                // positions.
                yield return foregroundScene
                            .Scale(0.6f)
                            .MoveCenterTo(resolution.Bounds.Center)
                            .Translate(foregroundFlyoutAnimation.GetAt((float)flyoutAnimationTimer.Value).Position.X, foregroundFlyoutAnimation.GetAt((float)flyoutAnimationTimer.Value).Position.Y, zValue);
            } else {
                yield return foregroundScene
                            .Scale(0.6f)
                            .MoveCenterTo(resolution.Bounds.Center)
                            .Translate(foregroundFlyinAnimation.GetAt((float)flyinAnimationTimer).Position.X, foregroundFlyinAnimation.GetAt((float)flyinAnimationTimer).Position.Y, zValue);
            }
        }

        ProgramStateCommand IProgramState.Update(double elapsedTime) {
            // Plays the shuffle only once, on the first update.
            if (!playedEnterSound) {
                playedEnterSound = true;
                Sounds.MenuShuffle.Play();
            }
            // Handle exiting the puzzle.
            if (flyoutAnimationTimer.HasValue) {
                // Update the timer for levels exiting.
                flyoutAnimationTimer = flyoutAnimationTimer.Value + elapsedTime;

                // With 0.3 per update, the flyout timer goes 0.3, 0.6, 0.9, and the third update
                // leaves the state. Graph data, when present, leads to the graph state; otherwise
                // the game returns to level select for the mission's ecosystem.
                if (flyoutAnimationTimer.Value >= ForegroundAnimationDuration) {
                    if(graphData.HasValue) {
                        return ProgramStateCommand.TransitionTo(new GraphState(mission, graphData.Value, newTrophyEarned),
                                                                new WinLoseTransition(resolution, false));
                    } else {
                        return ProgramStateCommand.TransitionTo(new LevelSelectState(mission.Ecosystem, newTrophyEarned, mission),
                                                                new WinLoseTransition(resolution, false));
                    }
                }
            } else {
                // The flyin timer keeps growing past 0.75 while waiting; the touch check only
                // needs it to be at least that.
                flyinAnimationTimer += elapsedTime;
            }
            
            return ProgramStateCommand.Continue();
        }


        /// <summary>
        /// Time since the state started, advanced by Update until the flyout begins.
        /// </summary>
        private double flyinAnimationTimer = 0.0;
        private bool playedEnterSound = false;
    }
}
