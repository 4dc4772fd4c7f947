/*
 * Horizontal and vertical alignment enums; each has a Center member, told apart by the enum type.
 */
namespace Impeller
{
	public enum AlignHorizontally
	{
		Left,
		Center,
		Right,
	}

	public enum AlignVertically
	{
		Top,
		Center,
		Bottom,
	}
}
