namespace Impeller
{
	using System;


	/// <summary>
	/// A 2-D point or offset in logical pixels, y down. A mutable struct compared by value.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("({X}, {Y})")]
	public struct Vector2 : IEquatable<Vector2>, ILerpable<Vector2>, ITransform<Scene>, ITransform<Sprite>
	{
		public float X;
		public float Y;

		public Vector2(float x, float y)
		{
			X = x;
			Y = y;
		}

		/// <summary>
		/// Both components set to value.
		/// </summary>
		public Vector2(float value)
		{
			X = value;
			Y = value;
		}

		public static readonly Vector2 Zero = new Vector2(0, 0);

		public static readonly Vector2 UnitX = new Vector2(1, 0);

		public static readonly Vector2 UnitY = new Vector2(0, 1);

		public float Length
		{
			get { return (float)Math.Sqrt(X * X + Y * Y); }
		}

		/// <summary>
		/// The direction measured from +X toward +Y, which is clockwise on a y-down screen: (1, 1)
		/// gives 45. Scene.Rotate turns the other way, so Rotate(-v.Angle) lays +X along v.
		/// </summary>
		public Degrees Angle
		{
			get { return (Degrees)MathHelper.RadiansToDegrees((float)Math.Atan2(Y, X)); }
		}

		/// <summary>
		/// The direction from this point to other in Scene.Rotate's sense (counter-clockwise on
		/// screen), so Rotate by it turns +X toward other. Note the sign is opposite to Angle's.
		/// </summary>
		public Radians AngleTo(Vector2 other)
		{
			return (Radians)Math.Atan2(Y - other.Y, other.X - X);
		}

		/// <summary>
		/// A zero vector gives NaN components.
		/// </summary>
		public Vector2 Normalized()
		{
			return this / Length;
		}

		public Vector3 AsVector3(float z)
		{
			return new Vector3(X, Y, z);
		}

		public static Vector2 ComponentMin(Vector2 a, Vector2 b)
		{
			return new Vector2(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y));
		}

		public static Vector2 ComponentMax(Vector2 a, Vector2 b)
		{
			return new Vector2(Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
		}

		public static Vector2 operator +(Vector2 left, Vector2 right)
		{
			return new Vector2(left.X + right.X, left.Y + right.Y);
		}

		public static Vector2 operator -(Vector2 left, Vector2 right)
		{
			return new Vector2(left.X - right.X, left.Y - right.Y);
		}

		public static Vector2 operator -(Vector2 value)
		{
			return new Vector2(-value.X, -value.Y);
		}

		public static Vector2 operator *(Vector2 left, float right)
		{
			return new Vector2(left.X * right, left.Y * right);
		}

		public static Vector2 operator *(float left, Vector2 right)
		{
			return new Vector2(left * right.X, left * right.Y);
		}

		/// <summary>
		/// Component-wise: X by I and Y by J, as when a square size is multiplied by a grid index.
		/// </summary>
		public static Vector2 operator *(Vector2 left, Index2 right)
		{
			return new Vector2(left.X * right.I, left.Y * right.J);
		}

		public static Vector2 operator *(Index2 left, Vector2 right)
		{
			return new Vector2(left.I * right.X, left.J * right.Y);
		}

		public static Vector2 operator /(Vector2 left, float right)
		{
			return new Vector2(left.X / right, left.Y / right);
		}

		public static bool operator ==(Vector2 left, Vector2 right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(Vector2 left, Vector2 right)
		{
			return !left.Equals(right);
		}

		public Vector2 Lerp(Vector2 target, float amount)
		{
			return this + (target - this) * amount;
		}

		/// <summary>
		/// Offsets the scene by this vector.
		/// </summary>
		public Scene Transform(Scene target)
		{
			return target.Translate(this);
		}

		public Sprite Transform(Sprite target)
		{
			return target.Scene.Translate(this).AsSprite();
		}

		/// <summary>
		/// Exact float comparison.
		/// </summary>
		public bool Equals(Vector2 other)
		{
			return X == other.X && Y == other.Y;
		}

		public override bool Equals(object obj)
		{
			return obj is Vector2 && Equals((Vector2)obj);
		}

		public override int GetHashCode()
		{
			return Utility.CombineHashes(X.GetHashCode(), Y.GetHashCode());
		}

		public override string ToString()
		{
			return string.Format("({0}, {1})", X, Y);
		}
	}
}
