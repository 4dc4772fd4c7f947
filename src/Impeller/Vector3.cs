namespace Impeller
{
	using System;


	/// <summary>
	/// A 3-D point or offset; in scenes Z is the depth (more negative is nearer). Compared by
	/// value.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("({X}, {Y}, {Z})")]
	public struct Vector3 : IEquatable<Vector3>
	{
		public float X;
		public float Y;
		public float Z;

		public Vector3(float x, float y, float z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public static readonly Vector3 Zero = new Vector3(0, 0, 0);

		public static readonly Vector3 UnitX = new Vector3(1, 0, 0);

		public static readonly Vector3 UnitY = new Vector3(0, 1, 0);

		public static readonly Vector3 UnitZ = new Vector3(0, 0, 1);

		public float Length
		{
			get { return (float)Math.Sqrt(Dot(this, this)); }
		}

		public static Vector3 Cross(Vector3 left, Vector3 right)
		{
			return new Vector3(
				left.Y * right.Z - left.Z * right.Y,
				left.Z * right.X - left.X * right.Z,
				left.X * right.Y - left.Y * right.X);
		}

		public static float Dot(Vector3 left, Vector3 right)
		{
			return left.X * right.X + left.Y * right.Y + left.Z * right.Z;
		}

		/// <summary>
		/// A zero vector gives NaN components.
		/// </summary>
		public Vector3 Normalized()
		{
			return (1 / Length) * this;
		}

		/// <summary>
		/// Each component rounded to the nearest hundredth.
		/// </summary>
		public Vector3 Rounded()
		{
			return new Vector3(
				(float)Math.Round(X, 2),
				(float)Math.Round(Y, 2),
				(float)Math.Round(Z, 2));
		}

		/// <summary>
		/// Maps a point: the matrix's translation row (Row3) is added. Row-vector convention, v * M.
		/// </summary>
		public static Vector3 TransformPosition(Vector3 position, Matrix4 matrix)
		{
			return TransformVector(position, matrix) + new Vector3(matrix.Row3.X, matrix.Row3.Y, matrix.Row3.Z);
		}

		/// <summary>
		/// Maps a direction: as TransformPosition without the translation.
		/// </summary>
		public static Vector3 TransformVector(Vector3 vector, Matrix4 matrix)
		{
			return new Vector3(
				vector.X * matrix.Row0.X + vector.Y * matrix.Row1.X + vector.Z * matrix.Row2.X,
				vector.X * matrix.Row0.Y + vector.Y * matrix.Row1.Y + vector.Z * matrix.Row2.Y,
				vector.X * matrix.Row0.Z + vector.Y * matrix.Row1.Z + vector.Z * matrix.Row2.Z);
		}

		public static Vector3 operator +(Vector3 left, Vector3 right)
		{
			return new Vector3(left.X + right.X, left.Y + right.Y, left.Z + right.Z);
		}

		public static Vector3 operator -(Vector3 left, Vector3 right)
		{
			return new Vector3(left.X - right.X, left.Y - right.Y, left.Z - right.Z);
		}

		public static Vector3 operator *(float left, Vector3 right)
		{
			return new Vector3(left * right.X, left * right.Y, left * right.Z);
		}

		public static bool operator ==(Vector3 left, Vector3 right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(Vector3 left, Vector3 right)
		{
			return !left.Equals(right);
		}

		public bool Equals(Vector3 other)
		{
			return X == other.X && Y == other.Y && Z == other.Z;
		}

		public override bool Equals(object obj)
		{
			return obj is Vector3 && Equals((Vector3)obj);
		}

		public override int GetHashCode()
		{
			return Utility.CombineHashes(X.GetHashCode(), Y.GetHashCode(), Z.GetHashCode());
		}

		public override string ToString()
		{
			return string.Format("({0}, {1}, {2})", X, Y, Z);
		}
	}
}
