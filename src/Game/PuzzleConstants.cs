using System;
using System.Collections.Generic;

using Impeller;

namespace Game
{
	public delegate IEnumerable<PuzzleQuery> PuzzleTileTypeAbility(IPuzzle puzzle);

	public enum TimeActive
	{
		Always,
		Nocturnal,
		Diurnal,
	}

	/// Layers for graphical fidelity -- it defines z-order
	/// This is the z level of everything.
	public enum PuzzleLayer
	{
		// The background behind everything.
		BehindEverything = 0x00000000,

		// The color, etc., of the puzzle tiles themselves.
		TileBackground = 0x00000010,
		/// <summary>
		/// Tile layers stay below 0x100 so they never overlap the grid index bits.
		/// </summary>
		TileShadow = 0x00000020,
		TileUnderlay = 0x00000030,
		TileSprite = 0x00000040,
		/// <summary>
		/// These layers use the top byte, so they sort above every tile layer whatever grid index
		/// is mixed in.
		/// </summary>
		TileSpriteBig = 0x01000000,
		TileSpriteSnake = 0x02000000,
		TileOverlay = 0x03000000,
		TileOverlay2 = 0x04000000,
		TileOverlay3 = 0x05000000,

		// Mask for grid indexes
		MaskGridIndexes = 0x00FFFF00,
		MaskGridIndexI = 0x0000FF00,
		MaskGridIndexJ = 0x00FF0000,

		// The final layer to draw everything else over top of.
		OverEverything = 0x09000000,
	}

	/// <summary>
	/// Members are numbered by position, so keep the order.
	/// </summary>
	public enum TileState
	{
		Idle,
		Canceled,
		Depressed,
		Matching
	}
}
