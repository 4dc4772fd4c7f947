namespace Impeller
{
	/// <summary>
	/// Angle constants and unit conversions. Pi and TwoPi are typed Radians so angle arithmetic
	/// stays in Radians.
	/// </summary>
	public static class MathHelper
	{
		public static readonly Radians Pi = new Radians(System.Math.PI);

		public static readonly Radians TwoPi = new Radians(2 * System.Math.PI);

		public static float DegreesToRadians(float degrees)
		{
			return degrees * (float)(System.Math.PI / 180);
		}

		public static float RadiansToDegrees(float radians)
		{
			return radians * (float)(180 / System.Math.PI);
		}
	}
}
