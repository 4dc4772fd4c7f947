namespace Impeller
{
    public struct Edge2
    {
        public readonly Vector2 P0;
        public readonly Vector2 P1;

        public Edge2(Vector2 p0, Vector2 p1)
        {
            P0 = p0;
            P1 = p1;
        }

        public Vector2 Direction { get { return P1 - P0; } }

        /// <summary>
        /// Returns an integer indicating the side of this edge that the specified point is on.
        /// </summary>
        /// <returns>
        /// 1 = left side
        /// -1 = right side
        /// 0 = on the edge
        /// </returns>
        public int SideOfPoint(Vector2 point)
        {
            // Sign of the 2D cross product of the direction and the point's offset. With P0 (0,0),
            // P1 (1,0) and point (0,1) this is 1*1 - 0*0 = 1, the left side.
            return System.Math.Sign((P1.X - P0.X) * (point.Y - P0.Y) - (point.X - P0.X) * (P1.Y - P0.Y));
        }
    }
}
