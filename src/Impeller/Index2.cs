/*
 * An integer grid coordinate class with value equality, so it can key dictionaries and sets. It
 * supplies neighbour enumeration, component-wise arithmetic, two distance metrics, a rectangular
 * range enumerator and a lazily created equality comparer. Equals tolerates a null argument. The
 * left operand of == and != must not be null, because they call left.Equals.
 */
namespace Impeller
{
    using System;
    using System.Collections.Generic;


    [System.Diagnostics.DebuggerDisplay("{I}, {J}")]
	public sealed class Index2 : IEquatable<Index2>
	{
		public readonly int I;
		public readonly int J;

		public Index2(int i, int j)
		{
			I = i;
			J = j;
		}

		/// <summary>
		/// Yields the four edge neighbours in the order J-1, I-1, J+1, I+1, creating new instances
		/// on every enumeration.
		/// </summary>
		public IEnumerable<Index2> AdjacentIndices
		{
            get
            {
                yield return new Index2(I, J - 1);
                yield return new Index2(I - 1, J);
                yield return new Index2(I, J + 1);
                yield return new Index2(I + 1, J);
            }
		}

        /// <summary>
        /// Yields only the two neighbours that differ in J.
        /// </summary>
        public IEnumerable<Index2> AboveAndBelow
        {
            get
            {
                yield return new Index2(I, J - 1);
                yield return new Index2(I, J + 1);
            }
        }

		public Vector2 AsVector2()
		{
			return new Vector2(I, J);
		}

		/// <summary>
		/// Tests whether this point, b and c lie on one line by comparing cross-multiplied slopes,
		/// which needs no division and handles vertical lines. For (0,0), (1,1), (2,2), both sides
		/// give (-1)*(-2) = 2. It also returns true when any two of the points coincide.
		/// </summary>
		public bool IsColinearWith(Index2 b, Index2 c)
		{
			return
                (J - b.J) * (I - c.I) ==
                (J - c.J) * (I - b.I);
		}

		public static Index2 MinComponents(Index2 left, Index2 right)
		{
			return new Index2(
				System.Math.Min(left.I, right.I),
				System.Math.Min(left.J, right.J));
		}

		public static Index2 MaxComponents(Index2 left, Index2 right)
		{
			return new Index2(
				System.Math.Max(left.I, right.I),
				System.Math.Max(left.J, right.J));
		}

		public static bool operator ==(Index2 left, Index2 right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(Index2 left, Index2 right)
		{
			return !left.Equals(right);
		}

		public static Index2 operator -(Index2 value)
		{
			return new Index2(
				-value.I,
				-value.J);
		}

		public static Index2 operator +(Index2 left, Index2 right)
		{
			return new Index2(
				left.I + right.I,
				left.J + right.J);
		}

		public static Index2 operator -(Index2 left, Index2 right)
		{
			return new Index2(
				left.I - right.I,
				left.J - right.J);
		}

		public static Index2 operator *(Index2 left, int right)
		{
			return new Index2(
				left.I * right,
				left.J * right);
		}

		/// <summary>
		/// Integer division truncates toward zero, so (-3, 3) / 2 gives (-1, 1) rather than (-2,
		/// 1).
		/// </summary>
		public static Index2 operator /(Index2 left, int right)
		{
			return new Index2(
				left.I / right,
				left.J / right);
		}

        public int ManhattanDistanceTo(Index2 other)
        {
            return System.Math.Abs(I - other.I) + System.Math.Abs(J - other.J);
        }

        /// <summary>
        /// Returns the larger of the two axis distances. From (0,0) to (3,-5) this gives 5, while
        /// ManhattanDistanceTo gives 8.
        /// </summary>
        public int ZachhattanDistanceTo(Index2 other)
        {
            return System.Math.Max(
                System.Math.Abs(I - other.I), 
                System.Math.Abs(J - other.J));
        }

		public static IEnumerable<Index2> GetValuesInRange(
			int xMin, int xMax, int yMin, int yMax)
		{
            for (int x = xMin; x <= xMax; x++)
            {
                for (int y = yMin; y <= yMax; y++)
                {
					yield return new Index2(x, y);
                }
            }
		}

        /// <summary>
        /// A null argument returns false instead of throwing.
        /// </summary>
        public bool Equals(Index2 other)
        {
            return !ReferenceEquals(other, null)
                && I == other.I
                && J == other.J;
        }

        public override bool Equals(object obj)
        {
            Index2 other = obj as Index2;
            if (!ReferenceEquals(other, null))
                return Equals(other);

            return false;
        }

        public override int GetHashCode()
        {
            return Utility.CombineHashes(I.GetHashCode(), J.GetHashCode());
        }

        public override string ToString()
        {
            return string.Format("[{0}, {1}]", I, J);
        }
		
		public static readonly Index2 Zero = new Index2(0, 0);

        public static readonly Index2 UnitI = new Index2(1, 0);

        public static readonly Index2 UnitJ = new Index2(0, 1);

        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        public static IEqualityComparer<Index2> Comparer {
            get {
                if (comparer == null)
                    comparer = new EqualityComparer();
                return comparer;
            }
        }
        static EqualityComparer comparer;
        class EqualityComparer : IEqualityComparer<Index2>
        {
            public bool Equals(Index2 b1, Index2 b2)
            {
                // Delegates to Index2.Equals, so b1 must not be null.
                return b1.Equals(b2);
            }

            public int GetHashCode(Index2 b1)
            {
                return b1.GetHashCode();
            }
        }
	}
}
