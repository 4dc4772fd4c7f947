/*
 * Describes a 2D block of integer indices with Begin inclusive and End exclusive. Enumeration,
 * containment and clamping all follow that half-open rule.
 */
using System.Collections.Generic;

namespace Impeller {
  public struct Range2 {
    public Index2 Begin;
    public Index2 End;  // Exclusive.

    public Range2(Index2 begin, Index2 end) {
      Begin = begin;
      End = end;
    }

    public Index2 Size {
      get { return End - Begin; }
    }

    public IEnumerable<Index2> Indices {
      get {
        // J is the outer loop, so Begin (0,0) and End (2,1) yield (0,0) then (1,0).
        for (var j = Begin.J; j < End.J; j++)
          for (var i = Begin.I; i < End.I; i++)
            yield return new Index2(i, j);
      }
    }

    public static Range2 FromZeroTo(Index2 size) {
      return new Range2 {Begin = Index2.Zero, End = size};
    }

    public bool Contains(Index2 index) {
      return Begin.I <= index.I && index.I < End.I && Begin.J <= index.J && index.J < End.J;
    }

    public Range2 Translate(Index2 delta) {
      return new Range2(Begin + delta, End + delta);
    }

    /// <summary>
    /// Clamps to End - 1 because End is exclusive; the result is only a valid index when the range
    /// is non-empty.
    /// </summary>
    public Index2 Clamp(Index2 index) {
      return new Index2(
        Utility.Clamp(Begin.I, End.I - 1, index.I),
        Utility.Clamp(Begin.J, End.J - 1, index.J));
    }
  }
}
