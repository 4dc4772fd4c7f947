using System.Collections.Generic;

namespace Impeller
{
	/// <summary>
	/// A rig: parts joined through their parent index (AnimRef.ZIndex), variants as time ranges on
	/// the parts' one shared timeline, and optional pre-rendered frames of variant ends.
	/// </summary>
	public sealed class ZIAnimType : IAnimatableType<Scene>
	{
		private readonly AnimRef<IAnimationPartType>[] parts;
		private readonly IDictionary<AnimationVariant, TimeRange> timeRanges;
		private readonly IDictionary<PreRenderedFrame, Scene> preRenderedFrames;

		/// <summary>
		/// For each part, its own index followed by its ancestors' indexes, nearest first.
		/// </summary>
		private readonly int[][] chains;

		public ZIAnimType(AnimRef<IAnimationPartType>[] parts, IDictionary<AnimationVariant, TimeRange> timeRanges, IDictionary<PreRenderedFrame, Scene> preRenderedFrames)
		{
			this.parts = parts;
			this.timeRanges = timeRanges;
			this.preRenderedFrames = preRenderedFrames;

			chains = new int[parts.Length][];
			for(int i = 0; i < parts.Length; ++i)
			{
				var chain = new List<int>();
				for(var index = Maybe.Just(i); index.HasValue; index = parts[index.Value].ZIndex)
					chain.Add(index.Value);
				chains[i] = chain.ToArray();
			}
		}

		public IEnumerable<AnimationVariant> AllVariants { get { return timeRanges.Keys; } }

		/// <summary>
		/// A variant the data lacks plays the Default range.
		/// </summary>
		internal TimeRange GetRange(AnimationVariant variant)
		{
			TimeRange range;
			if(timeRanges.TryGetValue(variant, out range))
				return range;
			return timeRanges.TryGetValue(AnimationVariant.Default, out range) ? range : new TimeRange(0, 0);
		}

		public ZIAnim Create(object args = null)
		{
			return new ZIAnim(this);
		}

		IAnimatable<Scene> IAnimatableType<Scene>.Create(object args)
		{
			return Create(args);
		}

		/// <summary>
		/// The Default variant's frame at a time from its start, held past its end.
		/// </summary>
		public Scene GetFrameAt(float time)
		{
			return GetFrameAt(time, AnimationVariant.Default);
		}

		/// <summary>
		/// The variant's frame at a time from its start, held past its end. A pre-rendered frame of
		/// the variant's first or last moment is used when the data has one.
		/// </summary>
		public Scene GetFrameAt(float time, AnimationVariant variant)
		{
			var range = GetRange(variant);
			Scene baked;
			if(preRenderedFrames != null
				&& (time <= 0 || time >= range.Duration)
				&& preRenderedFrames.TryGetValue(new PreRenderedFrame(variant, time <= 0 ? FirstOrLast.First : FirstOrLast.Last), out baked))
				return baked;

			return Render(range, time);
		}

		/// <summary>
		/// The frame elapsed seconds into range, held at both ends of it.
		/// </summary>
		internal Scene Render(TimeRange range, float elapsed)
		{
			return Render(range.Start + Utility.Clamp(0f, range.Duration, elapsed));
		}

		/// <summary>
		/// Draws the rig at a time on the shared timeline, parts in array order. Each part's scene
		/// goes through its own pose and then each ancestor's (world = parent·local), and its
		/// opacity is the product along the chain; invisible parts are left out.
		/// </summary>
		private Scene Render(float time)
		{
			var poses = new PartPose[parts.Length];
			for(int i = 0; i < parts.Length; ++i)
				poses[i] = parts[i].Animation.GetPoseAt(time);

			var scenes = new List<Scene>();
			for(int i = 0; i < parts.Length; ++i)
			{
				var scene = parts[i].Animation.GetImage(poses[i].Image);
				if(scene == null)
					continue;

				var alpha = 1f;
				foreach(var index in chains[i])
				{
					var pose = poses[index];
					// The data's angles turn +x toward +y (clockwise on screen, as the baked
					// frames' bounds show); Scene.Rotate turns the other way.
					scene = scene
						.Scale(pose.Scale.X, pose.Scale.Y, false)
						.Rotate(-MathHelper.RadiansToDegrees(pose.Rotation))
						.Translate(pose.Position.X, pose.Position.Y);
					alpha *= pose.Opacity;
				}

				if(alpha > 0)
					scenes.Add(scene.WithAlpha(alpha));
			}
			return Scene.Group(scenes);
		}
	}
}
