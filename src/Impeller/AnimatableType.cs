namespace Impeller
{
	/// <summary>
	/// Named only by <c>using static Impeller.AnimatableType;</c> in the data; it has no members.
	/// </summary>
	public static class AnimatableType
	{
	}
}
