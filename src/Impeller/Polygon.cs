namespace Impeller
{
	/// <summary>
	/// A convex 2-D polygon, such as a button's hit region. Vertices go clockwise on a y-down
	/// screen (top-left, top-right, bottom-right, bottom-left for a rectangle).
	/// </summary>
	public sealed class Polygon
	{
		readonly Vector2[] points;

		public Polygon(Vector2[] points)
		{
			this.points = points;
		}

		/// <summary>
		/// Inside means on the interior side of every edge; points on an edge count as inside.
		/// </summary>
		public bool Contains(Vector2 point)
		{
			var last = points[points.Length - 1];
			foreach (var next in points)
			{
				if (new Edge2(last, next).SideOfPoint(point) < 0)
					return false;
				last = next;
			}
			return true;
		}
	}
}
