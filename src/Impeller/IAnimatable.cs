using System.Collections.Generic;

namespace Impeller
{
	/// <summary>
	/// A running animation: a value of T at each local time, where 0 is the start of the animation.
	/// </summary>
	public interface IAnimatable<T>
	{
		/// <summary>
		/// Anything other than Playing counts as finished for queues and timelines.
		/// </summary>
		AnimationStatus GetStatus(float time);

		/// <summary>
		/// The value at the local time; outside the played range the value is held.
		/// </summary>
		T GetAt(float time);

		/// <summary>
		/// Animations without variants return Default and ignore the setter.
		/// </summary>
		AnimationVariant Variant { get; set; }

		IEnumerable<AnimationVariant> AllVariants { get; }
	}
}
