namespace Game
{
    using System;
    using UnityEngine;

    public static partial class PuzzleTileTypes
    {
        /// <summary>
        /// The scale at which an Anim frame stands in for a tile's tiny scene.
        /// </summary>
        const float AnimTinyScale = 0.42f;

        /// <summary>
        /// Static, so shared by every puzzle state; each ability pairs with the condition declared
        /// after it, and both stay null until assigned.
        /// </summary>
        static PuzzleTileTypeAbility cachedAbility1;

        static Func<IPuzzleState, bool> cachedCondition1;

        static PuzzleTileTypeAbility cachedAbility2;

        static Func<IPuzzleState, bool> cachedCondition2;

        static PuzzleTileTypeAbility cachedAbility3;

        static Func<IPuzzleState, bool> cachedCondition3;

        static PuzzleTileTypeAbility cachedAbility4;

        static Func<IPuzzleState, bool> cachedCondition4;

        /// <summary>
        /// Null until assigned.
        /// </summary>
        static Func<PuzzleTileType, bool> cachedTileFilter1;

        static Func<PuzzleTileType, bool> cachedTileFilter2;
    }
}
