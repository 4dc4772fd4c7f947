/*
 * Timestamped values: Event<T> carries a typed State and Event carries an object State, and both
 * are ordered by Time through CompareTo.
 */
using System;

namespace Impeller
{
	public struct Event<T> : IComparable<Event<T>>
	{
		public readonly float Time;
		public readonly T State;

		public Event(float time, T state)
		{
			this.Time = time;
			this.State = state;
		}

		public int CompareTo(Event<T> other)
		{
			return this.Time > other.Time ? 1 : this.Time == other.Time ? 0 : -1;
		}

		/// <summary>
		/// Equality and hash use State only, so two events with the same State at different times
		/// are equal.
		/// </summary>
		public override int GetHashCode()
		{
			return State.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			return (obj is Event<T>) && object.Equals(((Event<T>)obj).State, State);
		}
	}

	public struct Event
	{
		public readonly float Time;
		public readonly object State;

		public Event(float time, object state)
		{
			this.Time = time;
			this.State = state;
		}

		public int CompareTo(Event other)
		{
			return this.Time > other.Time ? 1 : this.Time == other.Time ? 0 : -1;
		}

		public override int GetHashCode()
		{
			return Time.GetHashCode() ^ State.GetHashCode();
		}

		/// <summary>
		/// Unlike Event&lt;T&gt;, equality here also requires a matching Time.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(!(obj is Event))
				return false;

			var other = (Event)obj;

			return (other.Time == this.Time)
				&& object.Equals(this.State, other.State);
		}

		/// <summary>
		/// Make infers T from the state to build a typed Event&lt;T&gt;.
		/// </summary>
		public static Event<T> Make<T>(float time, T state)
		{
			return new Event<T>(time, state);
		}
	}
}
