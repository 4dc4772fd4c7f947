using System.Collections.Generic;

namespace Impeller
{
	/// <summary>
	/// Applies an animated transform to an animation's values. It is Playing while either is
	/// Playing (only the transform when useTransTimeExclusively), so a constant under a moving
	/// transform plays for the transform's time. Variants are the animation's.
	/// </summary>
	public class TransformAnimationTwo<T, TTrans> : IAnimatable<T>
		where TTrans : ITransform<T>
	{
		private readonly IAnimatable<T> animation;
		private readonly IAnimatable<TTrans> transform;
		private readonly bool useTransTimeExclusively;

		public TransformAnimationTwo(IAnimatable<T> animation, IAnimatable<TTrans> transform, bool useTransTimeExclusively)
		{
			this.animation = animation;
			this.transform = transform;
			this.useTransTimeExclusively = useTransTimeExclusively;
		}

		public AnimationStatus GetStatus(float time)
		{
			var transStatus = transform.GetStatus(time);
			if(useTransTimeExclusively)
				return transStatus;
			return AnimationStatuses.Combine(animation.GetStatus(time), transStatus);
		}

		public T GetAt(float time)
		{
			return transform.GetAt(time).Transform(animation.GetAt(time));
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
