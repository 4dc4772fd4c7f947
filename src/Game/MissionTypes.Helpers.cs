/*
 * Puzzle utilities for missions: one replaces a tile with a burrowed lemming and plays a burrow
 * effect there, the other stacks a tile type's scene onto a centered background tile to build a
 * level preview.
 */
using Game;
using UnityEngine;
using Impeller;
using Rng = System.Random;

namespace Game
{
    public static partial class MissionTypes {

        #region Helpers

        static class Helpers {
            public static void AddFrozenLemming(IPuzzle puzzle, Index2 location) {
                puzzle.SetTile(location, new PuzzleTile(PuzzleTileTypes.LemmingBurrowed));
                // The emitter sits at the tile's centre (tile index times square size, plus half a
                // square) and uses the tile-overlay layer's sort order for that location.
                puzzle.SpawnParticles(new ParticleEmitter(
                    ParticleEffects.LemmingBurrow,
                    100f,
                    location * GameGlobal.SquareSize + GameGlobal.SquareSize * 0.5f,
                    new Layer(PuzzleLayer.TileOverlay, location).SortOrder,
                    30));
            }

            public static Scene CreateLevelPreview(Scene backgroundTile, PuzzleTileType tileType) {
                var scene = tileType.Scene;

                // Only insect scenes are centred before being shifted down half a square onto the
                // background.
                if(tileType == PuzzleTileTypes.Insect)
                    scene = scene.Center();

                return backgroundTile
                    .Center()
                    .Add(scene.Translate(0, -GameGlobal.SquareSize.Y / 2, -0.025f));
            }
        }
        #endregion

        public static partial class Rainforest {

        }
    }
}
