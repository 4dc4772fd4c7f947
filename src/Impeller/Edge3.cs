namespace Impeller
{
    public struct Edge3
    {
        public readonly Vector3 P0;
        public readonly Vector3 P1;

        public Edge3(Vector3 p0, Vector3 p1)
        {
            P0 = p0;
            P1 = p1;
        }

        /// <summary>
        /// Returns an integer indicating which side of this edge the specified point is on, where a positive value results from a points being "to the left" of
        /// this edge (as determined by a given face normal that the edge lies on).
        /// </summary>
        /// <returns>
        /// 1 = left side
        /// -1 = right side
        /// 0 = on the edge
        /// </returns>
        public int SideOfPoint(Vector3 faceNormal, Vector3 point)
        {
            // The cross product is perpendicular to the plane through the edge and point. Its dot
            // with the normal gives the side. The normal need not be unit length because only the
            // sign is used.
            Vector3 cross = Vector3.Cross(P1 - P0, point - P0);
            return System.Math.Sign(Vector3.Dot(cross, faceNormal));
        }
    }
}
