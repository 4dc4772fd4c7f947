/*
 * Wraps the animations made by another factory in a transform. The single-parameter factory pairs
 * each created animation with one fixed transform, shared by all of them. The two-parameter
 * factory asks a second factory for a transform animation on each Create call, passing it the same
 * args.
 */
namespace Impeller
{
	/// <summary>
	/// Creates TransformAnimations: the animation type's animations under a fixed transform.
	/// </summary>
	public class TransformAnimationType<T> : IAnimatableType<T>
	{
		private readonly IAnimatableType<T> animationType;
		private readonly ITransform<T> transform;

		public TransformAnimationType(IAnimatableType<T> animationType, ITransform<T> transform)
		{
			this.animationType = animationType;
			this.transform = transform;
		}

		public IAnimatable<T> Create(object args = null)
		{
			// The created animation takes its status and variants from the inner animation.
			return new TransformAnimation<T>(animationType.Create(args), transform);
		}
	}

	/// <summary>
	/// Creates TransformAnimationTwos: the animation type's animations under an animated transform.
	/// </summary>
	public class TransformAnimationType<T, TTrans> : IAnimatableType<T>
		where TTrans : ITransform<T>
	{
		private readonly IAnimatableType<T> animationType;
		private readonly IAnimatableType<TTrans> transformType;
		private readonly bool useTransTimeExclusively;

		public TransformAnimationType(IAnimatableType<T> animationType, IAnimatableType<TTrans> transformType, bool useTransTimeExclusively)
		{
			this.animationType = animationType;
			this.transformType = transformType;
			this.useTransTimeExclusively = useTransTimeExclusively;
		}

		public IAnimatable<T> Create(object args = null)
		{
			// useTransTimeExclusively is passed through so that the result's status can follow the
			// transform alone.
			return new TransformAnimationTwo<T, TTrans>(animationType.Create(args), transformType.Create(args), useTransTimeExclusively);
		}
	}
}
