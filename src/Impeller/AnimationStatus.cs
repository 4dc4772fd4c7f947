namespace Impeller
{
	/// <summary>
	/// The state of an animation at a time. Constant animations report Unknown.
	/// </summary>
	public enum AnimationStatus
	{
		Unknown,
		Playing,
		Done
	}

	internal static class AnimationStatuses
	{
		/// <summary>
		/// Playing if either is Playing, else Done if either is Done, else Unknown.
		/// </summary>
		public static AnimationStatus Combine(AnimationStatus first, AnimationStatus second)
		{
			if(first == AnimationStatus.Playing || second == AnimationStatus.Playing)
				return AnimationStatus.Playing;
			if(first == AnimationStatus.Done || second == AnimationStatus.Done)
				return AnimationStatus.Done;
			return AnimationStatus.Unknown;
		}
	}
}
