namespace Impeller
{
	/// <summary>
	/// Where one rectangle goes relative to another (see Rectangle.MoveTo). An axis with no
	/// edge flag is centred; Inside flags place it against the inner side of the edge.
	/// </summary>
	[System.Flags]
	public enum RectRegion
	{
		Center = 0,
		Top = 1,
		Bottom = 2,
		Left = 4,
		Right = 8,
		InsideVert = 16,
		InsideHoriz = 32,
		NoVertIndent = 64,
		NoHorizIndent = 128,

		TopRight = Top | Right,
		InsideLeft = Left | InsideHoriz,
		InsideBottomRight = Bottom | Right | InsideVert | InsideHoriz,
	}

	public static class RectRegionExtensions
	{
		/// <summary>
		/// True when every bit of flag is set in value.
		/// </summary>
		public static bool HasFlag(this RectRegion value, RectRegion flag)
		{
			return (value & flag) == flag;
		}
	}
}
