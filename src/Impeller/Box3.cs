namespace Impeller
{
	using System;
	using System.Collections.Generic;


	/// <summary>
	/// An axis-aligned box between two corners, both inclusive.
	/// </summary>
	public struct Box3 : IEquatable<Box3>
	{
		public Vector3 Min;
		public Vector3 Max;

		public Box3(Vector3 min, Vector3 max)
		{
			Min = min;
			Max = max;
		}

		public static readonly Box3 Zero = new Box3();

		/// <summary>
		/// The smallest box holding every point; no points gives Zero.
		/// </summary>
		public static Box3 BoundingPoints(IEnumerable<Vector3> points)
		{
			bool first = true;
			// An empty sequence returns this unchanged, so callers cannot tell "no points" from a
			// box equal to Zero.
			var result = Zero;
			foreach (var p in points)
			{
				if (first)
				{
					// The first point seeds both corners, because starting from Zero would stretch
					// every box out to Zero's corners. For example, (2,3,4) then (5,1,4) give Min
					// (2,1,4) and Max (5,3,4).
					result = new Box3(p, p);
					first = false;
					continue;
				}
				result.Min = new Vector3(Math.Min(result.Min.X, p.X), Math.Min(result.Min.Y, p.Y), Math.Min(result.Min.Z, p.Z));
				result.Max = new Vector3(Math.Max(result.Max.X, p.X), Math.Max(result.Max.Y, p.Y), Math.Max(result.Max.Z, p.Z));
			}
			return result;
		}

		/// <summary>
		/// Grows every side by amount.
		/// </summary>
		public Box3 Expand(float amount)
		{
			var delta = new Vector3(amount, amount, amount);
			// A negative amount shrinks the box. Past half its size, Min exceeds Max on that axis
			// and Contains is then false for every point.
			return new Box3(Min - delta, Max + delta);
		}

		public bool Contains(Vector3 point)
		{
			// The test is inclusive on all six faces, so a point on a face or a corner counts as
			// inside.
			return point.X >= Min.X && point.X <= Max.X
				&& point.Y >= Min.Y && point.Y <= Max.Y
				&& point.Z >= Min.Z && point.Z <= Max.Z;
		}

		public bool Equals(Box3 other)
		{
			return Min == other.Min && Max == other.Max;
		}

		public override bool Equals(object obj)
		{
			return obj is Box3 && Equals((Box3)obj);
		}

		public override int GetHashCode()
		{
			return Utility.CombineHashes(Min.GetHashCode(), Max.GetHashCode());
		}

		public static bool operator ==(Box3 left, Box3 right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(Box3 left, Box3 right)
		{
			return !left.Equals(right);
		}
	}
}
