/*
 * Gives each handle a unique long id from a shared static counter when it is constructed, and
 * bases equality and hashing only on that id. Equals, the == and != operators and GetHashCode all
 * compare ids, so handles work as dictionary keys.
 */
using System;

namespace Impeller
{
    /// <summary>
    /// Cheap object that can be compared for equality.
    /// </summary>
    public sealed class PushpinHandle : System.IEquatable<PushpinHandle>
    {
        public PushpinHandle()
        {
            id = nextID;
            ++nextID;
        }


        #region IEquatable

        public bool Equals(PushpinHandle other)
        {
            return !ReferenceEquals(other, null) && id == other.id;
        }

        #endregion


        #region Object Overrides

        public override bool Equals(object obj)
        {
            PushpinHandle other = obj as PushpinHandle;
            return (!ReferenceEquals(other, null) ? (id == other.id) : false);
        }

        public override int GetHashCode()
        {
            return id.GetHashCode();
        }

        public static bool operator ==(PushpinHandle left, PushpinHandle right)
        {
            // Two null handles compare equal, and a null left operand is checked first so that
            // Equals is never called on null.
            return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
        }

        public static bool operator !=(PushpinHandle left, PushpinHandle right)
        {
            return !(left == right);
        }

        #endregion


        private readonly long id;

        private static long nextID = 1;
    }
}
