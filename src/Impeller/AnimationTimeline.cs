using System;
using System.Collections;
using System.Collections.Generic;

namespace Impeller
{
	/// <summary>
	/// Allows animations (or callables) to be inserted in a timeline.
	/// </summary>
	/// <remarks>
	/// Only play animations or Actions.
	/// </remarks>
	public sealed class AnimationTimeline<TAnim> : IEnumerable
	{
		private float lastTime;
		/// <summary>
		/// Changes made during GetAt are committed together, and only after all removals are
		/// checked.
		/// </summary>
		private readonly AlwaysMutableCollection<Event> Items = new AlwaysMutableCollection<Event>();

		/// <summary>
		/// Add the specified animation with a relative start time.
		/// </summary>
		/// <param name="startTimeOffset">Start time relative to the last add.</param>
		/// <param name="anim">The animation to play.</param>
		public void Add(float startTimeOffset, IAnimatable<TAnim> anim)
		{
			// Offsets are relative to the time of the last GetAt call, not to the previous Add.
			this.Items.Add(new Event(lastTime+startTimeOffset, anim));
		}

		/// <summary>
		/// Add the specified Action with a relative start time.
		/// </summary>
		/// <param name="startTimeOffset">Start time relative to the last add.</param>
		/// <param name="callback">The Action to execute</param>
		public void Add(float startTimeOffset, Action callback)
		{
			this.Items.Add(new Event(lastTime+startTimeOffset, callback));
		}

		public void Add(float startTimeOffset, params object[] items)
		{
			float time = lastTime+startTimeOffset;

			foreach(var item in items)
			{
				var anim = item as IAnimatable<TAnim>;
				if(anim == null)
				{
					var action = item as Action;
					if(action != null)
					{
						Items.Add(new Event(time, action));
						continue;
					}
					else
					{
						throw new AnimationException(string.Format("Item cannot be converted to Action or IAnimatable<TAnim>: {0}", item));
					}
				}

				this.Items.Add(new Event(time, anim));
				// In the params overload the items play one after another: each animation starts
				// when the previous one ends, while Actions take no time. An animation that never
				// ends pushes later items to float.MaxValue.
				time += anim.GetEndTime();
			}
		}

		/// <summary>
		/// Remove all animations from the queue.
		/// </summary>
		public void Clear()
		{
			this.Items.RemoveAll();
		}

		private bool CheckForRemoval(float time, Event evt)
		{
			if(time < evt.Time)
				return false;

			// Actions run once as soon as their time is reached, then are removed.
			var action = evt.State as Action;
			if(action != null)
			{
				action();
				return true;
			}

			// A state that is neither Action nor animation gives null here and throws; the typed
			// Add overloads prevent it.
			var anim = evt.State as IAnimatable<TAnim>;
			if(anim.GetStatus(time - evt.Time) != AnimationStatus.Playing)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Gets an array of animations using the current time.
		/// </summary>
		/// <returns>The array of animations (may need to be deep copied)</returns>
		/// <param name="time">Time.</param>
		public IEnumerable<TAnim> GetAt(float time)
		{
			// Callbacks run here, during evaluation of the returned sequence, since this is an
			// iterator and runs lazily.
			Items.RemoveWhere(evt => CheckForRemoval(time, evt));
			Items.CommitChanges();
			lastTime = time;

			foreach(var evt in Items)
			{
				if(time >= evt.Time)
				{
					var anim = evt.State as IAnimatable<TAnim>;
					if(anim != null)
						yield return (anim.GetAt(time - evt.Time));
				}
			}
		}

		#region IEnumerable implementation
		IEnumerator IEnumerable.GetEnumerator()
		{
			throw new NotSupportedException();
		}
		#endregion


	}
}
