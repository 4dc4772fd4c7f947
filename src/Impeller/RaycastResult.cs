using System;

namespace Impeller
{
    /// <summary>
    /// Result of a hit test: the distance to the hit and the tags found there.
    /// </summary>
    public struct RaycastResult : System.IComparable<RaycastResult>
    {
        public RaycastResult(float distance, object[] tags)
        {
            Distance = distance;
            Tags = tags;
        }

        /// <summary>
        /// Finds the first tag of the requested type.
        /// </summary>
        public bool TryGetTag<T>(out T tag) where T : class
        {
            tag = null;
            // Tags are searched in array order and null entries never match; a null Tags array
            // throws here.
            foreach (object candidate in Tags) {
                if (candidate is T) {
                    tag = (T)candidate;
                    return true;
                }
            }
            return false;
        }


        #region IComparable

        public int CompareTo(RaycastResult other)
        {
            // Sorting ascending puts the nearest hit first. A NaN distance makes Math.Sign throw.
            return Math.Sign(Distance - other.Distance);
        }

        #endregion


        public readonly float Distance;

        public readonly object[] Tags;
    }
}
