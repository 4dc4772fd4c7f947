using System;

namespace Impeller
{
	/// <summary>
	/// Thrown for animation data or items that cannot be played.
	/// </summary>
	public class AnimationException : Exception
	{
		public AnimationException(string message)
			: base(message)
		{
		}
	}
}
