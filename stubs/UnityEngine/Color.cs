// Stand-in for the Unity engine (UnityEngine): only the members this project calls; draws nothing.
namespace UnityEngine
{
	using System;

	/// <summary>
	/// An RGBA colour, each channel 0..1.
	/// </summary>
	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white
		{
			get { return new Color(1, 1, 1, 1); }
		}

		/// <summary>
		/// t is clamped to 0..1.
		/// </summary>
		public static Color Lerp(Color from, Color to, float t)
		{
			t = Math.Max(0f, Math.Min(1f, t));
			return new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
		}
	}
}
