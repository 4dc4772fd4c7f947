namespace Impeller
{
	/// <summary>
	/// A 4x4 matrix in rows, used with row vectors (v * M): Row3 holds the translation.
	/// </summary>
	public struct Matrix4
	{
		public Vector4 Row0;
		public Vector4 Row1;
		public Vector4 Row2;
		public Vector4 Row3;

		public Matrix4(Vector4 row0, Vector4 row1, Vector4 row2, Vector4 row3)
		{
			Row0 = row0;
			Row1 = row1;
			Row2 = row2;
			Row3 = row3;
		}

		/// <summary>
		/// Maps a 2-D point (z 0, w 1), translation included; the result's w is ignored.
		/// </summary>
		public Vector2 Transform(Vector2 point)
		{
			return new Vector2(
				point.X * Row0.X + point.Y * Row1.X + Row3.X,
				point.X * Row0.Y + point.Y * Row1.Y + Row3.Y);
		}
	}
}
