using System.Collections.Generic;

namespace Impeller
{
	/// <summary>
	/// A drawn rig part: its Frames (image index to scene) and its Timeline string.
	/// </summary>
	public class SpriteAnimationType : IAnimationPartType
	{
		private PartTimeline tracks = PartTimeline.Parse("");

		public SpriteAnimationType(string name)
		{
			this.Frames = new Dictionary<int, Scene>();
		}

		public SpriteAnimationType(string name, Dictionary<int, Scene> frames, string timeline)
		{
			this.Frames = frames;
			this.Timeline = timeline;
		}

		public Dictionary<int, Scene> Frames { get; set; }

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

		public Scene GetImage(int index)
		{
			Scene scene;
			return Frames.TryGetValue(index, out scene) ? scene : null;
		}
	}
}
