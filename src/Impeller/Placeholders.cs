// Names that files import (`using` / `using static`) but from which nothing is used.
namespace Impeller
{
	public static class Theatre
	{
	}

	public static class Commands
	{
	}
}

namespace Impeller.Content
{
	internal static class Placeholder
	{
	}
}

namespace Impeller.Accessibility
{
	internal static class Placeholder
	{
	}
}

namespace Impeller.Math3D
{
	internal static class Placeholder
	{
	}
}

namespace Impeller.Animations
{
	internal static class Placeholder
	{
	}
}
