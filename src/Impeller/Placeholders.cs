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
}

namespace Impeller.Accessibility
{
}

namespace Impeller.Math3D
{
}

namespace Impeller.Animations
{
}
