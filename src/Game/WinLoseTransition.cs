/*
 * Screen transition that slides four postcard corner images in over the old scene when entering
 * the win/lose screen. When leaving, it slides them out over the new scene. Each postcard moves
 * between a position just off screen and its resting corner on a 1280x960 layout. Each one's start
 * is delayed by AnimationSpacing times its index. Positions are then shifted back by half the
 * resolution's max offset.
 */
using Impeller;
using System;
using System.Collections.Generic;

namespace Game
{
    class WinLoseTransition : ITransition
    {
        private readonly LogicalResolution resolution;
        private readonly bool intoWinLoseScreen;

        private static readonly float AnimationDuration = 0.5f;
        private static readonly float AnimationSpacing = 0.15f;

        private readonly float zValue = -.5f;

        /// <summary>
        /// Paired by index with StartAndEndLocations, so both arrays must keep the same order.
        /// </summary>
        static Scene[] BackgroundScenes = new Scene[]
        {
            Sprites.Menus.Postcards.TopLeft.Scene,
            Sprites.Menus.Postcards.BottomRight.Scene,
            Sprites.Menus.Postcards.BottomLeft.Scene,
            Sprites.Menus.Postcards.TopRight.Scene,
        };

        /// <summary>
        /// Item1 sits just outside the screen at that corner, and Item2 sits flush with the corner.
        /// </summary>
        static Tuple<Vector2, Vector2>[] StartAndEndLocations = new Tuple<Vector2, Vector2>[]
        {
            Tuple.Create(new Vector2(-Sprites.Menus.Postcards.TopLeft.Scene.Bounds.Width, -Sprites.Menus.Postcards.TopLeft.Scene.Bounds.Height), new Vector2(0, 0)),
            Tuple.Create(new Vector2(1280, 960), new Vector2(1280-Sprites.Menus.Postcards.BottomRight.Scene.Bounds.Width, 960-Sprites.Menus.Postcards.BottomRight.Scene.Bounds.Height)),
            Tuple.Create(new Vector2(-Sprites.Menus.Postcards.BottomLeft.Scene.Bounds.Width, 960), new Vector2(0, 960-Sprites.Menus.Postcards.BottomLeft.Scene.Bounds.Height)),
            Tuple.Create(new Vector2(1280, -Sprites.Menus.Postcards.TopRight.Scene.Bounds.Height), new Vector2(1280-Sprites.Menus.Postcards.TopRight.Scene.Bounds.Width, 0)),
        };

        public WinLoseTransition(LogicalResolution resolution, bool intoWinLoseScreen)
        {
            this.resolution = resolution;
            this.intoWinLoseScreen = intoWinLoseScreen;
        }

        /// <summary>
        /// 0.5 + 3 * 0.15 = 0.95, so the fourth postcard's animation ends when the transition does.
        /// </summary>
        public float Duration { get { return AnimationDuration + 3 * AnimationSpacing; } }

        public Scene GetScene(Scene oldScene, Scene newScene, float progress, LogicalResolution resolution)
        {
            return Scene.Group(GetScenes(oldScene, newScene, progress));
        }

        public IEnumerable<Scene> GetScenes(Scene oldScene, Scene newScene, float progress)
        {
            if (intoWinLoseScreen)
            {
                yield return oldScene;

                for (var i = 0; i < BackgroundScenes.Length; i++)
                {
                    // Each postcard gets local progress (progress - i*0.15)/0.5. For example,
                    // progress 0.4 for i = 2 gives 0.2, so progress is on the same scale as
                    // Duration.
                    var currentPosition = Utility.Interp(StartAndEndLocations[i].Item1, StartAndEndLocations[i].Item2, (progress - i * AnimationSpacing) / AnimationDuration, InterpFuncs.EaseInOut);

                    // The offset uses the resolution stored at construction, not the resolution
                    // argument passed to GetScene.
                    yield return BackgroundScenes[i].Translate(currentPosition.X, currentPosition.Y, zValue)
                                                    .Translate(-Resolutions.HalfMaxOffset(resolution));
                }
            }
            else
            {
                yield return newScene;

                for (var i = 0; i < BackgroundScenes.Length; i++)
                {
                    // Leaving runs the same timing in reverse, from the resting corner out to the
                    // off-screen start.
                    var currentPosition = Utility.Interp(StartAndEndLocations[i].Item2, StartAndEndLocations[i].Item1, (progress - i * AnimationSpacing) / AnimationDuration, InterpFuncs.EaseInOut);

                    yield return BackgroundScenes[i].Translate(currentPosition.X, currentPosition.Y, zValue)
                                                    .Translate(-Resolutions.HalfMaxOffset(resolution));
                }
            }
        }
    }
}
