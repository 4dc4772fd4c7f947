/*
 * Wraps a float angle in degrees so it is not mixed up with other units. Values come in only
 * through a constructor or an explicit cast, but they read back implicitly as float. Arithmetic
 * operators return new Degrees values, and the cast to Radians goes through MathHelper.
 */
namespace Impeller
{
    using System.Diagnostics;


    [DebuggerDisplay("{value} degrees")]
    public struct Degrees
    {
        readonly float value;

        public Degrees(float value)
        {
            this.value = value;
        }

        public Degrees(double value)
        {
            // Narrowing to float can lose precision for double inputs.
            this.value = (float)value;
        }

        public static explicit operator Degrees(float value) { return new Degrees(value); }

        public static explicit operator Degrees(double value) { return new Degrees(value); }

        public static explicit operator Radians(Degrees angle) { return (Radians)MathHelper.DegreesToRadians(angle.value); }

        public static implicit operator float(Degrees angle) { return angle.value; }

        public static Degrees operator -(Degrees angle) { return (Degrees)(-angle.value); }

        public static Degrees operator +(Degrees left, Degrees right) { return new Degrees(left.value + right.value); }

        public static Degrees operator -(Degrees left, Degrees right) { return new Degrees(left.value - right.value); }

        public static Degrees operator *(float left, Degrees right) { return new Degrees(left * right.value); }

        public static Degrees operator *(Degrees left, float right) { return new Degrees(left.value * right); }

        public static Degrees operator /(Degrees left, float right) { return new Degrees(left.value / right); }

        /// <summary>
        /// C# float remainder keeps the sign of the left operand, so -30 % 360 stays -30 rather
        /// than 330.
        /// </summary>
        public static Degrees operator %(Degrees left, float right) { return new Degrees(left.value % right); }

        public override string ToString()
        {
            // Shows at most one decimal and a degree sign: 12.34 gives "12.3°" and 45 gives "45°".
            return string.Format("{0:0.#}\u00B0", value);
        }
    }
}
