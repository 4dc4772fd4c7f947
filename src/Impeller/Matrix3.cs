namespace Impeller
{
    using System;
    using System.Runtime.CompilerServices;
    using Math = System.Math;
    using Unity = UnityEngine;


    /// <summary>
    /// Represents a 3x3 matrix.
    /// </summary>
    [Serializable]
    public partial struct Matrix3
    {
        /// <summary>
        /// Top row of the matrix.
        /// </summary>
        public Vector3 Row0;

        /// <summary>
        /// Second row of the matrix.
        /// </summary>
        public Vector3 Row1;

        /// <summary>
        /// Bottom row of the matrix.
        /// </summary>
        public Vector3 Row2;

        /// <summary>
        /// Constructs new instance.
        /// </summary>
        /// <param name="row0">First Row of the Matrix.</param>
        /// <param name="row1">Second Row of the Matrix.</param>
        /// <param name="row2">Third Row of the Matrix.</param>
        public Matrix3(Vector3 row0, Vector3 row1, Vector3 row2)
        {
            Row0 = row0;
            Row1 = row1;
            Row2 = row2;
        }

        /// <summary>
        /// Row-major order: mRC is row R, column C.
        /// </summary>
        public Matrix3(
            float m00, float m01, float m02,
            float m10, float m11, float m12,
            float m20, float m21, float m22)
        {
            Row0 = new Vector3(m00, m01, m02);
            Row1 = new Vector3(m10, m11, m12);
            Row2 = new Vector3(m20, m21, m22);
        }

        /// <summary>
        /// Returns the result of the out-parameter overload, for callers who want a value.
        /// </summary>
        public static Matrix3 FromAxisAngle(Vector3 axis, Radians angle)
        {
            Matrix3 result;
            FromAxisAngle(axis, angle, out result);
            return result;
        }

        /// <summary>
        /// Multiplies left by right and returns the result.
        /// </summary>
        /// <param name="left">The left matrix.</param>
        /// <param name="right">The right matrix.</param>
        /// <returns>The result of the multiplication.</returns>
        public static Matrix3 operator *(Matrix3 left, Matrix3 right)
        {
            // Each entry is read into a local once. The operands are copies, so result never
            // aliases them.
            float left_m00 = left.Row0.X, left_m01 = left.Row0.Y, left_m02 = left.Row0.Z;
            float left_m10 = left.Row1.X, left_m11 = left.Row1.Y, left_m12 = left.Row1.Z;
            float left_m20 = left.Row2.X, left_m21 = left.Row2.Y, left_m22 = left.Row2.Z;

            float right_m00 = right.Row0.X, right_m01 = right.Row0.Y, right_m02 = right.Row0.Z;
            float right_m10 = right.Row1.X, right_m11 = right.Row1.Y, right_m12 = right.Row1.Z;
            float right_m20 = right.Row2.X, right_m21 = right.Row2.Y, right_m22 = right.Row2.Z;

            // Starts all zero; every entry is overwritten below.
            Matrix3 result = new Matrix3();

            // Entry (r, c) is row r of left dotted with column c of right. Order matters: A * B
            // differs from B * A in general, while Identity * M equals M.
            result.Row0.X = left_m00 * right_m00 + left_m01 * right_m10 + left_m02 * right_m20;
            result.Row0.Y = left_m00 * right_m01 + left_m01 * right_m11 + left_m02 * right_m21;
            result.Row0.Z = left_m00 * right_m02 + left_m01 * right_m12 + left_m02 * right_m22;

            result.Row1.X = left_m10 * right_m00 + left_m11 * right_m10 + left_m12 * right_m20;
            result.Row1.Y = left_m10 * right_m01 + left_m11 * right_m11 + left_m12 * right_m21;
            result.Row1.Z = left_m10 * right_m02 + left_m11 * right_m12 + left_m12 * right_m22;

            result.Row2.X = left_m20 * right_m00 + left_m21 * right_m10 + left_m22 * right_m20;
            result.Row2.Y = left_m20 * right_m01 + left_m21 * right_m11 + left_m22 * right_m21;
            result.Row2.Z = left_m20 * right_m02 + left_m21 * right_m12 + left_m22 * right_m22;

            return result;
        }

        /// <summary>
        /// The 3x3 becomes the upper-left block. The bottom row is UnitW, and each widened row's
        /// fourth component comes from the Vector4 constructor.
        /// </summary>
        public Matrix4 AsMatrix4()
        {
            return new Matrix4(
                new Vector4(Row0),
                new Vector4(Row1),
                new Vector4(Row2),
                Vector4.UnitW);
        }

        /// <summary>
        /// Rounds this instance's values to the nearest hundredth.
        /// </summary>
        public void Round()
        {
            // Changes this instance in place. Called on a copy, such as a value returned by a
            // property, it changes only that copy.
            Row0 = Row0.Rounded();
            Row1 = Row1.Rounded();
            Row2 = Row2.Rounded();
        }

        /// <summary>
        /// Returns this instance rounded to the nearest hundredth.
        /// </summary>
        public Matrix3 Rounded()
        {
            // Non-mutating counterpart of Round.
            return new Matrix3(Row0.Rounded(), Row1.Rounded(), Row2.Rounded());
        }

        /// <summary>
        /// The identity matrix.
        /// </summary>
        public static readonly Matrix3 Identity = new Matrix3(
            Vector3.UnitX,
            Vector3.UnitY,
            Vector3.UnitZ);
    }
}
