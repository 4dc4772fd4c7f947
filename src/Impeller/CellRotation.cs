namespace Impeller
{
	/// <summary>
	/// Quarter turns, increasing counterclockwise (see CellRotationExtensions).
	/// </summary>
	public enum CellRotation
	{
		None,
		Quarter,
		Half,
		ThreeQuarters,
	}

	public enum LeftOrRight
	{
		Left,
		Right,
	}
}
