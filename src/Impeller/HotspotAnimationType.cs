namespace Impeller
{
	/// <summary>
	/// A rig part that is only a transform (a root or pivot for other parts); it is never drawn.
	/// </summary>
	public class HotspotAnimationType : IAnimationPartType
	{
		private PartTimeline tracks = PartTimeline.Parse("");

		public HotspotAnimationType(string name)
		{
		}

		public HotspotAnimationType(string name, string timeline)
		{
			this.Timeline = timeline;
		}

		/// <summary>
		/// The timeline string; it is parsed when set.
		/// </summary>
		public string Timeline
		{
			set { tracks = PartTimeline.Parse(value); }
		}

		public PartPose GetPoseAt(float time)
		{
			return tracks.GetPoseAt(time);
		}

		public virtual Scene GetImage(int index)
		{
			return null;
		}
	}
}
