/*
 * Rotates a four-step cell rotation by quarter turns, using arithmetic modulo 4 on its integer
 * value, and converts it to degrees.
 */
namespace Impeller
{
    public static class CellRotationExtensions
    {
        public static CellRotation RotatedCounterclockwise(this CellRotation rotation)
        {
            return (CellRotation)(((int)rotation + 1) % 4);
        }

        public static CellRotation RotatedClockwise(this CellRotation rotation)
        {
            // Adding 3 modulo 4 steps back one quarter turn without going negative: 0 becomes 3,
            // and 2 becomes 1.
            return (CellRotation)(((int)rotation + 3) % 4);
        }

        public static CellRotation Negate(this CellRotation rotation)
        {
            // Taking 4 minus the value keeps the result non-negative, and the final % 4 maps 0
            // back to 0 instead of 4.
            return (CellRotation)((4 - (int)rotation) % 4);
        }

        public static Degrees ToDegrees(this CellRotation rotation)
        {
            // Each step is 90 degrees, so value 3 gives 270.
            return (Degrees)(90f * (int)rotation);
        }
    }
}
