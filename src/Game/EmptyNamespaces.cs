namespace Game.Mission
{
	/// <summary>
	/// Only here so the namespace exists for MissionTypes.8.cs's using directive.
	/// </summary>
	internal static class NamespacePlaceholder
	{
	}
}

namespace Uniblack
{
	/// <summary>
	/// Only here so the namespace exists for MissionTypes.8.cs's using directive.
	/// </summary>
	internal static class NamespacePlaceholder
	{
	}
}
