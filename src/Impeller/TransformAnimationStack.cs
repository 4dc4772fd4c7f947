using System.Collections.Generic;

namespace Impeller
{
	/// <summary>
	/// Applies transforms in order: the first animation's value, then each later animation's value
	/// (which must be an ITransform of T) applied on top. Playing while any is Playing; variants
	/// are the first animation's.
	/// </summary>
	public class TransformAnimationStack<T> : IAnimatable<T>
	{
		private readonly IAnimatable<T>[] animations;

		public TransformAnimationStack(IAnimatable<T>[] animations)
		{
			this.animations = animations;
		}

		public AnimationStatus GetStatus(float time)
		{
			var status = animations[0].GetStatus(time);
			for(int i = 1; i < animations.Length; ++i)
				status = AnimationStatuses.Combine(status, animations[i].GetStatus(time));
			return status;
		}

		public T GetAt(float time)
		{
			var value = animations[0].GetAt(time);
			for(int i = 1; i < animations.Length; ++i)
				value = ((ITransform<T>)animations[i].GetAt(time)).Transform(value);
			return value;
		}

		public AnimationVariant Variant
		{
			get { return animations[0].Variant; }
			set { animations[0].Variant = value; }
		}

		public IEnumerable<AnimationVariant> AllVariants
		{
			get { return animations[0].AllVariants; }
		}
	}
}
