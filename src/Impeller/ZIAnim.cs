using System.Collections.Generic;

namespace Impeller
{
	/// <summary>
	/// One running rig. A variant starts when it is set, holds its last frame past its end, and is
	/// Playing until then.
	/// </summary>
	public sealed class ZIAnim : IAnimatable<Scene>
	{
		private readonly ZIAnimType type;
		private AnimationVariant variant = AnimationVariant.Default;
		private TimeRange range;

		/// <summary>
		/// The caller's time at which the variant started; while startPending it is fixed by the
		/// next GetAt.
		/// </summary>
		private float startTime;
		private bool startPending;
		private float lastTime;

		internal ZIAnim(ZIAnimType type)
		{
			this.type = type;
			this.range = type.GetRange(variant);
		}

		/// <summary>
		/// A new variant starts at the last time drawn, or at the next time drawn when the caller's
		/// clock went back meanwhile: board tiles keep one growing clock, while queues replay the
		/// same rig from a local 0. The clock counts from 0 at creation, so a variant set before
		/// the first GetAt(100) is already at its end. Setting the current variant again does not
		/// restart it.
		/// </summary>
		private float StartFor(float time)
		{
			return startPending ? System.Math.Min(time, lastTime) : startTime;
		}

		public AnimationStatus GetStatus(float time)
		{
			return time - StartFor(time) < range.Duration ? AnimationStatus.Playing : AnimationStatus.Done;
		}

		public Scene GetAt(float time)
		{
			startTime = StartFor(time);
			startPending = false;
			lastTime = time;
			return type.Render(range, time - startTime);
		}

		public AnimationVariant Variant
		{
			get { return variant; }
			set
			{
				if(value == variant)
					return;
				variant = value;
				range = type.GetRange(value);
				startPending = true;
			}
		}

		public IEnumerable<AnimationVariant> AllVariants { get { return type.AllVariants; } }
	}
}
