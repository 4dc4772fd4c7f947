/*
 * Declares five static predicates for ArcticTundra, each taking a pair of a grid index and a
 * Maybe-wrapped puzzle tile and returning a boolean verdict for that position.
 */
using Impeller;

namespace Game {
    public static partial class MissionTypes {

        public static partial class ArcticTundra {
            /// <summary>
            /// These fields are static, so each predicate is one value shared by every user of
            /// ArcticTundra.
            /// </summary>
            static System.Func<System.Tuple<Impeller.Index2, Impeller.Maybe<PuzzleTile>>, bool> tileFilter1;
            static System.Func<System.Tuple<Impeller.Index2, Impeller.Maybe<PuzzleTile>>, bool> tileFilter2;
            static System.Func<System.Tuple<Impeller.Index2, Impeller.Maybe<PuzzleTile>>, bool> tileFilter3;
            static System.Func<System.Tuple<Impeller.Index2, Impeller.Maybe<PuzzleTile>>, bool> tileFilter4;
            static System.Func<System.Tuple<Impeller.Index2, Impeller.Maybe<PuzzleTile>>, bool> tileFilter5;
        }
    }
}
