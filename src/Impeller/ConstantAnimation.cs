using System.Collections.Generic;

namespace Impeller
{
	/// <summary>
	/// An animation that has no state and never changes.
	/// </summary>
	/// <remarks>
	/// Example:
	///    var anim = Animatable.Constant(1f);
	///    var val = anim.GetAt(2f);
	///    // val will be 1f, etc
	/// </remarks>
	public class ConstantAnimation<TAnim> : IAnimatable<TAnim>, IAnimatableType<TAnim>
	{
		public readonly TAnim State;

		public ConstantAnimation(TAnim state)
		{
			this.State = state;
		}

		#region IAnimation implementation
		public AnimationStatus GetStatus(float elapsedTime)
		{
			// Unknown rather than Playing, so queues and timelines treat a constant as already
			// finished.
			return AnimationStatus.Unknown;
		}

		public TAnim GetAt(float elapsedTime)
		{
			return this.State;
		}

		public AnimationVariant Variant
		{
			get
			{
				return AnimationVariant.Default;
			}

			set
			{
			}
		}

		public IEnumerable<AnimationVariant> AllVariants
		{
			get
			{
				return new [] { AnimationVariant.Default };
			}
		}

		#endregion

		#region IAnimationType implementation
		public IAnimatable<TAnim> Create(object args)
		{
			// Returns this instance itself, so every Create shares one object.
			return this;
		}
		#endregion
	}
}
