using System.Collections.Generic;

namespace Impeller
{
	/// <summary>
	/// A drawn rig part: a hotspot's timeline with Frames (image index to scene) to draw.
	/// </summary>
	public class SpriteAnimationType : HotspotAnimationType
	{
		public SpriteAnimationType(string name)
			: base(name)
		{
			this.Frames = new Dictionary<int, Scene>();
		}

		public SpriteAnimationType(string name, Dictionary<int, Scene> frames, string timeline)
			: base(name, timeline)
		{
			this.Frames = frames;
		}

		public Dictionary<int, Scene> Frames { get; set; }

		public override Scene GetImage(int index)
		{
			Scene scene;
			return Frames.TryGetValue(index, out scene) ? scene : null;
		}
	}
}
