namespace Impeller
{
	using System;


	public partial struct Matrix3
	{
		/// <summary>
		/// A rotation by angle about axis (normalised here), for row vectors (v * M) like Matrix4:
		/// with the right-hand rule, UnitX turned about UnitZ by π/2 gives UnitY.
		/// </summary>
		public static void FromAxisAngle(Vector3 axis, Radians angle, out Matrix3 result)
		{
			axis = axis.Normalized();
			float x = axis.X, y = axis.Y, z = axis.Z;
			float cos = (float)Math.Cos(angle);
			float sin = (float)Math.Sin(angle);
			float t = 1 - cos;

			// The transpose of the column-vector (Rodrigues) matrix, since vectors multiply on the left.
			result = new Matrix3(
				t * x * x + cos, t * x * y + sin * z, t * x * z - sin * y,
				t * x * y - sin * z, t * y * y + cos, t * y * z + sin * x,
				t * x * z + sin * y, t * y * z - sin * x, t * z * z + cos);
		}
	}
}
