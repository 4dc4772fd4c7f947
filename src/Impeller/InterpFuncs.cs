namespace Impeller
{
	/// <summary>
	/// An easing curve: maps progress t in 0..1 to eased progress, 0 at the start and 1 at the end.
	/// </summary>
	public delegate float InterpFunc(float t);

	public static class InterpFuncs
	{
		public static readonly InterpFunc Linear = t => t;

		/// <summary>
		/// Starts slowly (quadratic).
		/// </summary>
		public static readonly InterpFunc EaseIn = t => t * t;

		/// <summary>
		/// Ends slowly (quadratic).
		/// </summary>
		public static readonly InterpFunc EaseOut = t => 1 - (1 - t) * (1 - t);

		/// <summary>
		/// Slow at both ends (smoothstep); 0.5 maps to 0.5.
		/// </summary>
		public static readonly InterpFunc EaseInOut = t => t * t * (3 - 2 * t);

		/// <summary>
		/// A pulse, not an ease: 0 at phase 0, 1 at 0.5, back to 0 at 1, flat at both ends so
		/// repeated phases join smoothly.
		/// </summary>
		public static readonly InterpFunc SmoothCycle = t => (1 - (float)System.Math.Cos(2 * System.Math.PI * t)) / 2;
	}
}
