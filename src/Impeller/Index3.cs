/*
 * An immutable 3D grid coordinate stored as a struct and compared component by component.
 * Component-wise MinComponents and MaxComponents, together with the Smallest and Largest
 * sentinels, let callers fold a set of indices into bounds. WrappedTo applies the int extension
 * Wraparound to each component. The hash combines all three components, so equal indices hash
 * equally.
 */
namespace Impeller
{
    using Math = System.Math;


    [System.Diagnostics.DebuggerDisplay("({I}, {J}, {K})")]
    public struct Index3
    {
        public readonly int I;
        public readonly int J;
        public readonly int K;

        public Index3(int i, int j, int k)
        {
            I = i;
            J = j;
            K = k;
        }

        /// <summary>
        /// This index's component values wrapped by the given component values.
        /// </summary>
        public Index3 WrappedTo(int i, int j, int k)
        {
            return new Index3(
                I.Wraparound(i),
                J.Wraparound(j),
                K.Wraparound(k));
        }

        public Vector3 AsVector3()
        {
            return new Vector3(I, J, K);
        }

        public static Index3 MinComponents(Index3 first, Index3 second)
        {
            return new Index3(Math.Min(first.I, second.I), Math.Min(first.J, second.J), Math.Min(first.K, second.K));
        }

        public static Index3 MaxComponents(Index3 first, Index3 second)
        {
            return new Index3(Math.Max(first.I, second.I), Math.Max(first.J, second.J), Math.Max(first.K, second.K));
        }

        public static Index3 operator +(Index3 first, Index3 second)
        {
            return new Index3(first.I + second.I, first.J + second.J, first.K + second.K);
        }

        public static Index3 operator -(Index3 first, Index3 second)
        {
            return new Index3(first.I - second.I, first.J - second.J, first.K - second.K);
        }

        public static bool operator ==(Index3 left, Index3 right)
        {
            return left.I == right.I && left.J == right.J && left.K == right.K;
        }

        public static bool operator !=(Index3 left, Index3 right)
        {
            return !(left == right);
        }

        public override bool Equals(object obj)
        {
            // Boxed values of any other type, and null, give false.
            return obj is Index3 && this == (Index3)obj;
        }

        public override int GetHashCode()
        {
            return Utility.CombineHashes(I.GetHashCode(), J.GetHashCode(), K.GetHashCode());
        }

        /// <summary>
        /// default(Index3) has every component at zero.
        /// </summary>
        public static readonly Index3 Zero = default(Index3);

        public static readonly Index3 One = new Index3(1, 1, 1);

        /// <summary>
        /// Smallest and Largest serve as seeds for min/max folds: every index is component-wise at
        /// least Smallest and at most Largest.
        /// </summary>
        public static readonly Index3 Smallest = new Index3(int.MinValue, int.MinValue, int.MinValue);

        public static readonly Index3 Largest = new Index3(int.MaxValue, int.MaxValue, int.MaxValue);
    }
}
