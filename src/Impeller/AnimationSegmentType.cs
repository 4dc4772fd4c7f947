namespace Impeller
{
	/// <summary>
	/// Defines the behavior a segmented animation can assume.
	/// </summary>
	/// <remarks>
	/// Typically things played for a specific time have the status of Done and ignored.
	/// This behavior is defined when the animation is constructed.
	/// </remarks>
	internal sealed class AnimationSegmentType<TAnim> : IAnimatableType<TAnim>
	{
		private readonly IAnimatableType<TAnim> AnimationType;
		private readonly float StartTime;
		private readonly float Duration;

		public AnimationSegmentType(IAnimatableType<TAnim> animType, float startTime, float duration)
		{
			this.AnimationType = animType;
			this.StartTime = startTime;
			this.Duration = duration;
		}

		#region IAnimationType implementation

		public IAnimatable<TAnim> Create(object args)
		{
			// Creates a new inner animation for each call and passes the creation arguments
			// through to it.
			return new AnimationSegment<TAnim>(this.AnimationType.Create(args), StartTime, Duration);
		}

		#endregion
	}
}
