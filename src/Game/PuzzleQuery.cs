using System;
using System.Linq;
using System.Collections.Generic;
using Impeller;

namespace Game {
	/// <summary>
	/// Use this to ask the user a question in the midde of your Puzzle script. Get one with one of the static creation methods like SelectLocation.
	/// Wait on the Puzzle's coroutine until the query is done.
	/// The user will either not get to respond or will respond in a way you consider valid. You don't have to worry about invalid responses at all.
	/// </summary>
	/// <remarks>
	/// There are two different (orthogonal) differences in queries:
	/// - what's queried
	/// - the manner in which the user responds to the question
	/// To change the manner, you can change what kind of Puzzle you're sending it to.
	/// To change what's queried, you can change the static initialization method for the query.
	/// </remarks>
	public abstract class PuzzleQuery {
		/// <summary>
		/// Protected so that queries can only be built through the static creators or by
		/// subclasses.
		/// </summary>
		protected PuzzleQuery() {
		}
		
		/// <summary>
		/// Highlights a bunch of locations and asks you to pick ones from that group. You can pick anything you want, but then you can easily have highlighted locations not work.
		/// </summary>
		/// <param name="validLocations">An array of tuples of the location and its indicator; Item1 is the location and Item2 is indicator.</param>
		public static PuzzleQuery SelectLocation(IEnumerable<Tuple<Index2, Scene>> validLocations, Action<Index2> locationSelected) {
			// The locations are copied into an array, so a lazy sequence is read once at this
			// point, and later changes to the source do not reach the query.
			return new LocationQuery {
				ValidLocations = validLocations.ToArray(),
				LocationSelected = locationSelected,
			};
		}
		
		/// <summary>
		/// Asks the user to select some region of some specified size. The region is indicated on the board.
		/// For example, pass put Index2.One and a sprite of a single-space border if you expect the user to select one space.
		/// If the size is even on a side, it will be offset within its area, preferring the upper/left tile over the lower/right tile.
		/// </summary>
		/// <param name="areaSize">The size of the region that the player gets to select.</param>
		/// <param name="areaIndicator">The scene which gets moused-over to help the user select a region.</param>
		/// <param name="locationSelected">Gets called with the upper-left corner of the region the user selected, without any needed rotation to respect the current view direction.</param>
		public static PuzzleQuery SelectArea(Index2 areaSize, Scene areaIndicator, Action<Index2> locationSelected) {
			return new AreaQuery {
				AreaSize = areaSize,
				AreaIndicator = areaIndicator,
				LocationSelected = locationSelected,
			};
		}
	}
	
	/// <summary>
	/// The puzzle reads ValidLocations and calls LocationSelected with the chosen Index2.
	/// </summary>
	public class LocationQuery : PuzzleQuery {
		public Tuple<Index2, Scene>[] ValidLocations;
		public Action<Index2> LocationSelected;
	}
	
	/// <summary>
	/// The puzzle reads AreaSize and AreaIndicator and calls LocationSelected with the region's
	/// upper-left corner.
	/// </summary>
	public class AreaQuery : PuzzleQuery {
		public Index2 AreaSize;
		public Scene AreaIndicator;
		public Action<Index2> LocationSelected;
	}

	/// <summary>
	/// A query that has no static creator and no callback. It carries only the delay, so the script
	/// simply waits on it.
	/// </summary>
	public class DelayScriptQuery : PuzzleQuery {
		public readonly double DelayDuration;
		
		public DelayScriptQuery(double delay) {
			DelayDuration = delay;
		}
	}
}
