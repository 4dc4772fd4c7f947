/*
 * Holds an editable copy of a puzzle state (tiles by square and remaining ability uses) and
 * exposes it through IPuzzleState. The public dictionaries can be filled or changed directly, as
 * the checker tests do. The interface views are built over those same dictionaries, so what the
 * interface reports comes from Tiles and AbilityUses.
 */
using System.Collections.Generic;
using System.Linq;


using Impeller;



namespace Game
{

	// We need this because the State.get_Tiles() is not exposed as a Dictionary.
	public sealed class PuzzleCheckState : IPuzzleState
	{
		public readonly Dictionary<Index2, PuzzleTile> Tiles;
		public readonly Dictionary<PuzzleTileType, int> AbilityUses;
		/// <summary>
		/// Built over Tiles in each constructor and handed out through IPuzzleState.Tiles.
		/// </summary>
		private readonly ReadOnlyDictionary<Index2, PuzzleTile> readOnlyTiles;


		public PuzzleCheckState(IPuzzleState puzzle)
		{
			this.Tiles = puzzle.Tiles.ToEditableDictionary();
			// Copies into a new dictionary, so changing AbilityUses here does not touch the source
			// puzzle's ability counts.
			this.AbilityUses = puzzle.AbilityUses.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
			this.readOnlyTiles = new ReadOnlyDictionary<Index2, PuzzleTile>(this.Tiles);
		}


		public PuzzleCheckState()
		{
			// Keys are compared with Index2.Comparer, matching the comparer used by the checker's
			// lookups.
			this.Tiles = new Dictionary<Index2, PuzzleTile>(Index2.Comparer);
			this.AbilityUses = new Dictionary<PuzzleTileType, int>();
			this.readOnlyTiles = new ReadOnlyDictionary<Index2, PuzzleTile>(this.Tiles);
		}


		ReadOnlyDictionary<Index2, PuzzleTile> IPuzzleState.Tiles
		{
			get { return this.readOnlyTiles; }
		}


		IEnumerable<System.Tuple<Index2, Maybe<PuzzleTile>>> IPuzzleState.GridSquares
		{
			get {
				// Pairs each grid square with its tile, or with Nothing when the square is empty.
				return GameGlobal.AllGridSquares.Select(square => System.Tuple.Create(square, this.readOnlyTiles.Get(square)));
			}
		}


		IEnumerable<Index2> IPuzzleState.EmptyLocations
		{
			get {
				// Evaluated lazily, so each enumeration reflects the contents of Tiles at that
				// moment.
				return GameGlobal.AllGridSquares.Where(square => !this.Tiles.ContainsKey(square));
			}
		}


		IEnumerable<System.Tuple<Index2, Maybe<PuzzleTile>>> IPuzzleState.GetAdjacentTiles(Index2 location)
		{
			return PuzzleState.GetAdjacentTilesHelper(this, location);
		}


		IEnumerable<System.Tuple<Index2, Maybe<PuzzleTile>>> IPuzzleState.GetAdjacentTiles(Index2 location, int distance)
		{
			return PuzzleState.GetAdjacentTilesHelper(this, location, distance);
		}


		IEnumerable<KeyValuePair<PuzzleTileType, int>> IPuzzleState.AbilityUses
		{
			get { return AbilityUses; }
		}
	}
}
