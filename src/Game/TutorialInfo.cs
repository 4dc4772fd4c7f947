/*
 * Describes one tutorial step: text placement, an init hook, and a Checker that returns false for
 * any puzzle unless replaced.
 */
using System;
using Impeller;

namespace Game
{
    public sealed class TutorialInfo
    {
        public Maybe<LocString> InstructionText = Maybe.Nothing;
        public Vector2 InstructionLocation = Vector2.Zero;
        public Action<IPuzzle> OnInitialize = (a => { });
        public Func<IPuzzle, bool> Checker = (x => false);
        public Index2[] TargetRestrictions;
    }
}
