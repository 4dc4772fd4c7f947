namespace Impeller
{
	/// <summary>
	/// A row of a Matrix4, or four packed values such as left, top, right, bottom.
	/// </summary>
	public struct Vector4
	{
		public float X;
		public float Y;
		public float Z;
		public float W;

		public Vector4(float x, float y, float z, float w)
		{
			X = x;
			Y = y;
			Z = z;
			W = w;
		}

		public Vector4(Vector3 value)
		{
			X = value.X;
			Y = value.Y;
			Z = value.Z;
			W = 0;
		}

		public static readonly Vector4 UnitW = new Vector4(0, 0, 0, 1);
	}
}
