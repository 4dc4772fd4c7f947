/*
 * Five operations with explicit consecutive values from 256 to 260.
 */
namespace Impeller
{
	public enum AccumOp
	{
		Accum = 256,
		Load = 257,
		Return = 258,
		Mult = 259,
		Add = 260,
	}
}
