using System;
using System.Collections.Generic;
using System.Linq;

namespace Impeller
{
	/// <summary>
	/// Plays animations and callbacks together, each at a time from the group's start. A child is
	/// shown while it is Playing; the group is Playing until every callback has run and every
	/// child has finished.
	/// </summary>
	/// <remarks>
	/// The values of the children shown at once are combined as a group for Scene; for other
	/// types the value of the last added child shown is given (default when none is shown).
	/// </remarks>
	public class AnimationGroup<T, TState> : IAnimatable<T>
	{
		private readonly TState state;
		private readonly List<Event<IAnimatable<T>>> animations = new List<Event<IAnimatable<T>>>();
		private readonly List<Event<Action<TState>>> callbacks = new List<Event<Action<TState>>>();

		/// <summary>
		/// state is passed to every callback.
		/// </summary>
		public AnimationGroup(TState state)
		{
			this.state = state;
		}

		public void Add(float startTime, IAnimatable<T> animation)
		{
			animations.Add(new Event<IAnimatable<T>>(startTime, animation));
		}

		public void Add(float time, Action<TState> callback)
		{
			callbacks.Add(new Event<Action<TState>>(time, callback));
		}

		public AnimationStatus GetStatus(float time)
		{
			var playing = callbacks.Count > 0
				|| animations.Any(anim => time < anim.Time || anim.State.GetStatus(time - anim.Time) == AnimationStatus.Playing);
			return playing ? AnimationStatus.Playing : AnimationStatus.Done;
		}

		/// <summary>
		/// Runs the callbacks that are due, in time order, each once.
		/// </summary>
		public T GetAt(float time)
		{
			var due = callbacks.Where(callback => callback.Time <= time).OrderBy(callback => callback.Time).ToList();
			callbacks.RemoveAll(callback => callback.Time <= time);
			foreach(var callback in due)
				callback.State(state);

			var values = animations
				.Where(anim => time >= anim.Time && anim.State.GetStatus(time - anim.Time) == AnimationStatus.Playing)
				.Select(anim => anim.State.GetAt(time - anim.Time))
				.ToList();

			if(typeof(T) == typeof(Scene))
				return (T)(object)Scene.Group(values.Cast<Scene>());
			return values.Count > 0 ? values[values.Count - 1] : default(T);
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
