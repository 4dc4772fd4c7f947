/*
 * A box over Index3 corners. The enumerable constructor scans the given indices to find their
 * component-wise bounds.
 */
namespace Impeller
{
    using System.Collections.Generic;
    using System.Linq;


	public struct IndexBox3
	{
		public readonly Index3 Min;
		public readonly Index3 Max;

        public IndexBox3(Index3 min, Index3 max)
        {
            Min = min;
            Max = max;
        }

        public IndexBox3(IEnumerable<Index3> indexes)
        {
            // Any() and the foreach each enumerate the sequence, so it is read twice.
            if (indexes.Any())
            {
                // Starting from the opposite extremes makes the first index set both corners.
                Min = Index3.Largest;
                Max = Index3.Smallest;

                foreach (var index in indexes)
                {
                    Min = Index3.MinComponents(Min, index);
                    Max = Index3.MaxComponents(Max, index);
                }
            }
            else
            {
                // An empty sequence gives Zero, which has both corners at the origin.
                this = Zero;
            }
        }

        /// <summary>
        /// This is Max minus Min, so a box holding only the index (2,2,2) has size Zero.
        /// </summary>
        public Index3 Size { get { return Max - Min; } }

        public Box3 AsBox3()
        {
            return new Box3(Min.AsVector3(), Max.AsVector3());
        }

        public static readonly IndexBox3 Zero = default(IndexBox3);
        public static readonly IndexBox3 One = new IndexBox3(Index3.Zero, Index3.One);
	}
}
