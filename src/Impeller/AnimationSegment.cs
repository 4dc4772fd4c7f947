/*
 * Wraps an animation in a fixed time window. The status depends only on StartTime and Duration,
 * and sampling shifts time back by StartTime.
 */
using System.Collections.Generic;

namespace Impeller
{
	internal sealed class AnimationSegment<TAnim> : IAnimatable<TAnim>
	{
		private readonly IAnimatable<TAnim> Animation;
		private readonly float StartTime;
		private readonly float Duration;

		public AnimationSegment(IAnimatable<TAnim> anim, float startTime, float duration)
		{
			this.Animation = anim;
			this.StartTime = startTime;
			this.Duration = duration;
		}

		#region IAnimation implementation
		public AnimationStatus GetStatus(float time)
		{
			// The inner animation's own status is ignored. With start 1 and duration 2, the status
			// is Playing for any time below 3, and GetAt(2.5) samples the inner animation at 1.5.
			return (time < Duration+StartTime) ? AnimationStatus.Playing : AnimationStatus.Done;
		}
		public TAnim GetAt(float time)
		{
			return (Animation.GetAt(time - StartTime));
		}
		public AnimationVariant Variant
		{
			get
			{
				return Animation.Variant;
			}
			set
			{
				Animation.Variant = value;
			}
		}
		public IEnumerable<AnimationVariant> AllVariants
		{
			get
			{
				return Animation.AllVariants;
			}
		}
		#endregion
	}
}
