/*
 * A FIFO of animations and callbacks that play one after another and advance only through calls to
 * GetAt. Each GetAt runs any callbacks at the front and starts the front animation, using that
 * call's time as its zero. Once that animation reports anything but Playing, it is dequeued and
 * the next one starts. The last started animation is kept after the queue empties, so its final
 * value keeps being returned.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Impeller
{
	/// <summary>
	/// Allows animations to be chained.
	/// </summary>
	/// <typeparam name="TAnim">The animatible type.</typeparam>
	/// <remarks>
	/// Whenever there are no more animations in the queue, the last value is returned.
	/// There is no preview of the queue, the only way to access the data is to play the animation.
	/// </remarks>
	public class AnimationQueue<TAnim> : IAnimatable<TAnim>, IEnumerable
	{
		#region IEnumerable implementation

		/// <summary>
		/// Implementing IEnumerable lets collection-initializer syntax call Add; enumeration itself
		/// is not supported.
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator()
		{
			throw new NotSupportedException();
		}

		#endregion

		private enum ItemType : byte
		{
			Empty,
			Animation,
			Callback
		}

		private class Item
		{
			public readonly IAnimatable<TAnim> Animation;
			public readonly Action Callback;
			public readonly ItemType Type;

			public Item(IAnimatable<TAnim> anim)
			{
				this.Type = ItemType.Animation;
				this.Animation = anim;
			}

			public Item(Action callback)
			{
				this.Type = ItemType.Callback;
				this.Callback = callback;
			}
		}

		private readonly TAnim defaultValue;

		public AnimationQueue(TAnim defaultValue)
		{
			this.defaultValue = defaultValue;
		}

		private readonly Queue<Item> animQueue = new Queue<Item>();
		/// <summary>
		/// These two fields describe the animation being sampled. Times passed to it are relative
		/// to lastStartTime: if it started at 5, GetAt(7) samples it at 2.
		/// </summary>
		private IAnimatable<TAnim> lastAnim = null;
		private float lastStartTime = 0;

		public void Add(IAnimatable<TAnim> anim)
		{
			animQueue.Enqueue(new Item(anim));
		}

		public void Add(Action callback)
		{
			animQueue.Enqueue(new Item(callback));
		}

		public void Clear(float holdValueFromTime)
		{
			var cur = GetAt(holdValueFromTime);
			animQueue.Clear();
			// The held value goes in as a constant. Its status is never Playing, so the next GetAt
			// dequeues it, but it stays lastAnim and keeps returning cur.
			Add(new ConstantAnimation<TAnim>(cur)); 
		}

		public AnimationStatus GetStatus(float time)
		{
			if(animQueue.Count > 0)
				return AnimationStatus.Playing;

			return (lastAnim != null)
				? lastAnim.GetStatus(time - lastStartTime)
				: AnimationStatus.Done;
		}

		private void RunCallbacks(float time)
		{
			while((this.animQueue.Count > 0) && (this.animQueue.Peek().Type == ItemType.Callback))
			{
				this.animQueue.Dequeue().Callback();
			}

			if(this.animQueue.Count > 0 && !object.ReferenceEquals(this.lastAnim, this.animQueue.Peek().Animation))
			{
				this.lastAnim = this.animQueue.Peek().Animation;
				this.lastStartTime = time;
			}
		}

		public TAnim GetAt(float time)
		{
			if(animQueue.Count > 0)
			{
				RunCallbacks(time);

				if(animQueue.Count > 0)
				{
					var anim = animQueue.Peek();
					// At most one animation is retired per call. Its successor starts at this
					// call's time, not at the moment the previous one ended.
					if (anim.Animation.GetStatus(time - lastStartTime) != AnimationStatus.Playing)
					{
						animQueue.Dequeue();
						RunCallbacks(time);
					}
				}
			}
			return (lastAnim != null) ? lastAnim.GetAt(time - lastStartTime) : this.defaultValue;
		}

		#region IAnimatable implementation
		public AnimationVariant Variant
		{
			get
			{
				// Variant reads and writes the first queued animation, not lastAnim. Once the
				// queue is empty, it reports Default and setting it has no effect.
				var first = this.animQueue.FirstOrNothing(it => it.Type == ItemType.Animation);
				return first.HasValue ? first.Value.Animation.Variant : AnimationVariant.Default;
			}
			set
			{
				var first = this.animQueue.FirstOrNothing(it => it.Type == ItemType.Animation);
						if(first.HasValue)
							first.Value.Animation.Variant = value;
			}
		}

		public IEnumerable<AnimationVariant> AllVariants
		{
			get
			{
				var first = this.animQueue.FirstOrNothing(it => it.Type == ItemType.Animation);
				return first.HasValue ? first.Value.Animation.AllVariants : new[]{AnimationVariant.Default};
			}
		}
		#endregion
	}
}
