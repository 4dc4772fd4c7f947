namespace Impeller
{
	using System;


	/// <summary>
	/// An RGBA colour with float components in 0..1. Compared by value.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("({R}, {G}, {B}, {A})")]
	public struct Color4 : IEquatable<Color4>
	{
		public float R;
		public float G;
		public float B;
		public float A;

		public Color4(float r, float g, float b, float a)
		{
			R = r;
			G = g;
			B = b;
			A = a;
		}

		/// <summary>
		/// Components 0..255, scaled to 0..1.
		/// </summary>
		public Color4(byte r, byte g, byte b, byte a)
			: this(r / 255f, g / 255f, b / 255f, a / 255f)
		{
		}

		/// <summary>
		/// An opaque colour from 0xRRGGBB; bits above the low 24 are ignored.
		/// </summary>
		public static Color4 FromRgbHex(int rgb)
		{
			return new Color4((byte)(rgb >> 16), (byte)(rgb >> 8), (byte)rgb, (byte)255);
		}

		public static readonly Color4 Black = new Color4(0f, 0f, 0f, 1f);
		public static readonly Color4 White = new Color4(1f, 1f, 1f, 1f);
		public static readonly Color4 Gray = new Color4(128, 128, 128, 255);
		public static readonly Color4 LightGray = new Color4(211, 211, 211, 255);
		public static readonly Color4 Purple = new Color4(128, 0, 128, 255);

		/// <summary>
		/// The same colour with its alpha replaced.
		/// </summary>
		public Color4 WithAlpha(float alpha)
		{
			return new Color4(R, G, B, alpha);
		}

		/// <summary>
		/// Every component moves from this toward other by t: 0 gives this, 1 gives other.
		/// </summary>
		public Color4 Blend(Color4 other, float t)
		{
			return new Color4(
				R + (other.R - R) * t,
				G + (other.G - G) * t,
				B + (other.B - B) * t,
				A + (other.A - A) * t);
		}

		public bool Equals(Color4 other)
		{
			return R == other.R && G == other.G && B == other.B && A == other.A;
		}

		public override bool Equals(object obj)
		{
			return obj is Color4 && Equals((Color4)obj);
		}

		public override int GetHashCode()
		{
			return Utility.CombineHashes(R.GetHashCode(), G.GetHashCode(), B.GetHashCode(), A.GetHashCode());
		}

		public static bool operator ==(Color4 left, Color4 right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(Color4 left, Color4 right)
		{
			return !left.Equals(right);
		}
	}
}
