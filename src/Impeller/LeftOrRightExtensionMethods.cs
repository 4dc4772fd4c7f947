/*
 * Returns Right for Left, and returns Left for every other value.
 */
namespace Impeller
{
    public static class LeftOrRightExtensionMethods
    {
        public static LeftOrRight Opposite(this LeftOrRight value)
        {
            return value == LeftOrRight.Left
                ? LeftOrRight.Right
                : LeftOrRight.Left;
        }
    }
}
