namespace Impeller
{
	using System.Collections.Generic;


	/// <summary>
	/// The eight compass directions on a y-down grid (N is row J - 1). The screen names Up, Right,
	/// Down and Left used by transitions are the same values as N, E, S and W.
	/// </summary>
	public enum Direction
	{
		N,
		NE,
		E,
		SE,
		S,
		SW,
		W,
		NW,

		Up = N,
		Right = E,
		Down = S,
		Left = W,
	}

	public static class DirectionExtensions
	{
		/// <summary>
		/// Clockwise from N.
		/// </summary>
		public static IEnumerable<Direction> EightDirections
		{
			get { return eightDirections; }
		}

		/// <summary>
		/// N, E, S, W: the edge neighbours only.
		/// </summary>
		public static IEnumerable<Direction> FourDirections
		{
			get { return fourDirections; }
		}

		static readonly Direction[] eightDirections =
		{
			Direction.N, Direction.NE, Direction.E, Direction.SE,
			Direction.S, Direction.SW, Direction.W, Direction.NW,
		};

		static readonly Direction[] fourDirections = { Direction.N, Direction.E, Direction.S, Direction.W };

		/// <summary>
		/// The unit grid step in (I, J): N is (0, -1), E is (1, 0), SW is (-1, 1).
		/// </summary>
		public static Index2 ToIndex2(this Direction direction)
		{
			switch (direction)
			{
				case Direction.N: return new Index2(0, -1);
				case Direction.NE: return new Index2(1, -1);
				case Direction.E: return new Index2(1, 0);
				case Direction.SE: return new Index2(1, 1);
				case Direction.S: return new Index2(0, 1);
				case Direction.SW: return new Index2(-1, 1);
				case Direction.W: return new Index2(-1, 0);
				case Direction.NW: return new Index2(-1, -1);
				default: throw new System.ArgumentOutOfRangeException("direction");
			}
		}
	}
}
