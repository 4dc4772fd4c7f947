using System.Collections.Generic;

namespace Impeller
{
	/// <summary>
	/// Applies a fixed transform to every value of an animation; status and variants are the
	/// animation's.
	/// </summary>
	public class TransformAnimation<T> : IAnimatable<T>
	{
		private readonly IAnimatable<T> animation;
		private readonly ITransform<T> transform;

		public TransformAnimation(IAnimatable<T> animation, ITransform<T> transform)
		{
			this.animation = animation;
			this.transform = transform;
		}

		public AnimationStatus GetStatus(float time)
		{
			return animation.GetStatus(time);
		}

		public T GetAt(float time)
		{
			return transform.Transform(animation.GetAt(time));
		}

		public AnimationVariant Variant
		{
			get { return animation.Variant; }
			set { animation.Variant = value; }
		}

		public IEnumerable<AnimationVariant> AllVariants
		{
			get { return animation.AllVariants; }
		}
	}
}
