using System.Collections.Generic;

namespace Impeller
{
	/// <summary>
	/// Moves from start to end in travelTime seconds under a constant acceleration, leaving start
	/// with initialVelocity (pixels per second); the other fields blend linearly. Holds end after.
	/// The same object serves as the animation and as its type.
	/// </summary>
	public class BallisticAnimation : IAnimatable<Transform2>, IAnimatableType<Transform2>
	{
		private readonly Transform2 start;
		private readonly Transform2 end;
		private readonly Vector2 initialVelocity;
		private readonly float travelTime;

		public BallisticAnimation(Transform2 start, Transform2 end, Vector2 initialVelocity, float travelTime)
		{
			this.start = start;
			this.end = end;
			this.initialVelocity = initialVelocity;
			this.travelTime = travelTime;
		}

		public AnimationStatus GetStatus(float time)
		{
			return time < travelTime ? AnimationStatus.Playing : AnimationStatus.Done;
		}

		public Transform2 GetAt(float time)
		{
			if(time >= travelTime)
				return end;
			time = System.Math.Max(0, time);

			// p(t) = p0 + v0·t + a·t²/2, with a chosen so that p(travelTime) = end.
			var acceleration = (end.Position - start.Position - initialVelocity * travelTime) * (2 / (travelTime * travelTime));
			var position = start.Position + initialVelocity * time + acceleration * (time * time / 2);
			return start.Lerp(end, time / travelTime).WithPos(position);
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

		public IAnimatable<Transform2> Create(object args = null)
		{
			return this;
		}
	}
}
