namespace Impeller
{
	/// <summary>
	/// A rig part that is only a transform (a root or pivot for other parts); it is never drawn.
	/// </summary>
	public class HotspotAnimationType : IAnimationPartType
	{
		private string timeline;
		private PartTimeline tracks = PartTimeline.Parse("");

		public HotspotAnimationType(string name)
		{
			this.Name = name;
		}

		public HotspotAnimationType(string name, string timeline)
		{
			this.Name = name;
			this.Timeline = timeline;
		}

		public string Name { get; private set; }

		/// <summary>
		/// The timeline string; it is parsed when set.
		/// </summary>
		public string Timeline
		{
			get { return timeline; }
			set
			{
				timeline = value;
				tracks = PartTimeline.Parse(value);
			}
		}

		public PartPose GetPoseAt(float time)
		{
			return tracks.GetPoseAt(time);
		}

		public Scene GetImage(int index)
		{
			return null;
		}
	}
}
