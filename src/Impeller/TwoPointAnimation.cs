using System.Collections.Generic;

namespace Impeller
{
	/// <summary>
	/// Moves from start to end over travelTime seconds along interpFunc, then holds end. The same
	/// object serves as the animation and as its type.
	/// </summary>
	public class TwoPointAnimation<T> : IAnimatable<T>, IAnimatableType<T>
		where T : ILerpable<T>
	{
		private readonly T start;
		private readonly T end;
		private readonly float travelTime;
		private readonly InterpFunc interpFunc;

		public TwoPointAnimation(T start, T end, float travelTime, InterpFunc interpFunc)
		{
			this.start = start;
			this.end = end;
			this.travelTime = travelTime;
			this.interpFunc = interpFunc;
		}

		public AnimationStatus GetStatus(float time)
		{
			return time < travelTime ? AnimationStatus.Playing : AnimationStatus.Done;
		}

		public T GetAt(float time)
		{
			if(time >= travelTime)
				return end;
			return start.Lerp(end, interpFunc(System.Math.Max(0, time / travelTime)));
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

		public IAnimatable<T> Create(object args = null)
		{
			return this;
		}
	}
}
