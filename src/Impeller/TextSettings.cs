using System;

namespace Impeller
{
	[Flags]
	public enum TextSettings
	{
		None = 0,

		/// <summary>
		/// Each line is centred within the widest line.
		/// </summary>
		AlignCenter = 1,
	}
}
