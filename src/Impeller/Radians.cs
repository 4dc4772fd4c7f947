/*
 * Wraps a float angle in radians. Conversions in from float and double and out to Degrees are
 * explicit, the conversion out to float is implicit, and arithmetic returns Radians.
 */
using System;
using System.Diagnostics;

namespace Impeller {
  [DebuggerDisplay("{value} radians")]
  public struct Radians {
    readonly float value;

    public Radians(float value) {
      this.value = value;
    }

    public Radians(double value) {
      // The double is narrowed to float, so any precision beyond float is lost.
      this.value = (float)value;
    }

    public static explicit operator Radians(float value) {
      return new Radians(value);
    }

    public static explicit operator Radians(double value) {
      return new Radians(value);
    }

    public static explicit operator Degrees(Radians angle) {
      return (Degrees)MathHelper.RadiansToDegrees(angle.value);
    }

    public static implicit operator float(Radians angle) {
      return angle.value;
    }

    public Radians GetMinDifference(Radians other) {
      // Shifts the difference by pi, wraps it by two pi, then shifts it back. For example, this
      // 0.1 and other 6.2 give 6.1 + pi ≈ 9.242, which wraps to ≈ 2.958, and minus pi gives ≈
      // -0.183, the short way round.
      return ((other - this + MathHelper.Pi) % (float)MathHelper.TwoPi) - MathHelper.Pi;
    }

    public static Radians operator -(Radians angle) {
      return (Radians)(-angle.value);
    }

    public static Radians operator +(Radians left, Radians right) {
      return new Radians(left.value + right.value);
    }

    public static Radians operator -(Radians left, Radians right) {
      return new Radians(left.value - right.value);
    }

    public static Radians operator *(float left, Radians right) {
      return new Radians(left*right.value);
    }

    public static Radians operator *(Radians left, float right) {
      return new Radians(left.value * right);
    }

    public static Radians operator /(Radians left, float right) {
      return new Radians(left.value / right);
    }

    public static Radians operator %(Radians left, float right) {
      return new Radians(left.value % right);
    }

    public override string ToString() {
      return String.Format("{0:0.000} radians", value);
    }
  }
}
