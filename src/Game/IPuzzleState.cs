/*
 * Read-only board view: tiles keyed by grid index, every square paired with an optional tile,
 * empty locations, neighbour queries with an optional distance, and per-type ability use counts.
 */
using System;
using System.Collections.Generic;
using Impeller;

namespace Game
{
	/// Interface to the state of the puzzle.
	public interface IPuzzleState
	{
		ReadOnlyDictionary<Index2, PuzzleTile> Tiles { get; }
		IEnumerable<Tuple<Index2, Maybe<PuzzleTile>>> GridSquares { get; }
		IEnumerable<Index2> EmptyLocations { get; }
		IEnumerable<Tuple<Index2, Maybe<PuzzleTile>>> GetAdjacentTiles(Index2 location);
		IEnumerable<Tuple<Index2, Maybe<PuzzleTile>>> GetAdjacentTiles(Index2 location, int distance);

		IEnumerable<KeyValuePair<PuzzleTileType, int>> AbilityUses { get; }
	}
}
