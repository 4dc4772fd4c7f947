using System.Collections.Generic;

namespace Impeller
{
	/// <summary>
	/// Plays key frames: values that are ILerpable blend between keys through InterpFunc, others
	/// (sprites) change at each key. One run lasts until the last key (a frame sequence: one
	/// interval per frame); RunCount runs are played, 0 meaning without end, and the last value is
	/// held after them.
	/// </summary>
	public class KeyFrameAnimationType<T> : IAnimatableType<T>
	{
		private readonly float frameInterval;

		public KeyFrameAnimationType()
		{
			this.AllFrames = new KeyFrames<T>();
			this.InterpFunc = InterpFuncs.Linear;
		}

		/// <summary>
		/// A frame sequence shown one frameInterval each, repeating without end.
		/// </summary>
		public KeyFrameAnimationType(float frameInterval, IEnumerable<T> frames)
			: this()
		{
			this.frameInterval = frameInterval;
			var time = 0f;
			foreach(var frame in frames)
			{
				AllFrames.Add(time, frame);
				time += frameInterval;
			}
		}

		/// <summary>
		/// The data's comments call the last argument both a start and a repeat count; it is
		/// always 1 and is read as the run count, like RunCount in the key-frame form.
		/// </summary>
		public KeyFrameAnimationType(float frameInterval, IEnumerable<T> frames, int startAt)
			: this(frameInterval, frames)
		{
			this.RunCount = startAt;
		}

		public int RunCount { get; set; }

		public InterpFunc InterpFunc { get; set; }

		public KeyFrames<T> AllFrames { get; set; }

		public IAnimatable<T> Create(object args = null)
		{
			return new KeyFrameAnimation(this);
		}

		private sealed class KeyFrameAnimation : IAnimatable<T>
		{
			private readonly KeyFrameAnimationType<T> type;

			public KeyFrameAnimation(KeyFrameAnimationType<T> type)
			{
				this.type = type;
			}

			private float RunLength
			{
				get
				{
					var frames = type.AllFrames;
					return frames.Count > 0 ? frames[frames.Count - 1].Time + type.frameInterval : 0;
				}
			}

			public AnimationStatus GetStatus(float time)
			{
				return (type.RunCount == 0 || time < RunLength * type.RunCount) ? AnimationStatus.Playing : AnimationStatus.Done;
			}

			public T GetAt(float time)
			{
				var frames = type.AllFrames;
				var runLength = RunLength;
				if(type.RunCount != 0 && time >= runLength * type.RunCount)
					return frames[frames.Count - 1].State;
				if(runLength > 0 && time >= runLength)
					time %= runLength;

				var before = -1;
				while(before + 1 < frames.Count && frames[before + 1].Time <= time)
					++before;

				if(before < 0)
					return frames[0].State;
				if(before == frames.Count - 1)
					return frames[before].State;

				var from = frames[before];
				var to = frames[before + 1];
				var lerpable = from.State as ILerpable<T>;
				if(lerpable == null)
					return from.State;
				return lerpable.Lerp(to.State, type.InterpFunc((time - from.Time) / (to.Time - from.Time)));
			}

			public AnimationVariant Variant
			{
				get { return AnimationVariant.Default; }
				set { }
			}

			public IEnumerable<AnimationVariant> AllVariants
			{
				get { return new[] { AnimationVariant.Default }; }
			}
		}
	}
}
