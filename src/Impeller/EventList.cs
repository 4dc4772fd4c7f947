using System.Collections;
using System.Collections.Generic;

namespace Impeller
{
	/// <summary>
	/// Contains a list of events (time and player).
	/// </summary>
	/// <remarks>
	/// This class provides the ability to load time-events that will later be replayed.
	/// 
	/// Each event consists of a time (ie seconds from start) and a value played after that time.
	/// </remarks>
	/// <typeparam name="TEvent">The type played.</typeparam>
	public struct EventList<TEvent>
	{
		/// <summary>
		/// The events.
		/// </summary>
		public readonly Event<TEvent>[] Events;

		/// <summary>
		/// Initializes a new instance of the <see cref="Impeller.EventList`1"/> struct.
		/// </summary>
		/// <param name="events">The events.</param>
		public EventList(Event<TEvent>[] events)
		{
			Events = events;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Impeller.EventList`1"/> struct.
		/// </summary>
		/// <param name="events">The events.</param>
		public EventList(List<Event<TEvent>> events)
		{
			Events = events.ToArray();
		}

		public EventList (TEvent defaultValue)
		{
			Events = new[] { new Event<TEvent>(0, defaultValue) };
		}

		public bool HasEvents { get { return Events != null && Events.Length > 0; } }

		/// <summary>
		/// Count and the time properties throw for a default-constructed list whose Events is null;
		/// HasEvents does not.
		/// </summary>
		public int Count { get { return Events.Length; } }

		public float StartTime { get { return Events.Length > 0 ? Events[  0 ].Time : 0; } }
		public float EndTime { get { return Events.Length > 0 ? Events[ Events.Length - 1 ].Time : 0; } }
		/// <summary>
		/// Duration equals the last event's time, measured from 0 and not from StartTime.
		/// </summary>
		public float Duration { get { return EndTime; } }

		/// <summary>
		/// Expects events sorted by time; returns neighbouring indexes with the earlier event at or
		/// before time, clamped to the ends, e.g. times {0,1,2} and time 1.5 give 1 and 2.
		/// </summary>
		private void GetIndexesBracketing(float time, out int beforeFrame, out int afterFrame)
		{
			beforeFrame = 0;
			afterFrame = this.Events.Length - 1;

			// Iterative bisection
			while((afterFrame - beforeFrame) > 1)
			{
				var midFrame = (afterFrame + beforeFrame) / 2;
				var @event = this.Events[midFrame];
				if(time >= @event.Time)
					beforeFrame = midFrame;
				else
					afterFrame = midFrame;
			}
		}

		/// <summary>
		/// Gets the events before and after the specified time.
		/// </summary>
		/// <param name="time">The time.</param>
		/// <param name="left">The event before time</param>
		/// <param name="right">The event after time.</param>
		public void GetEventsBracketing(float time, out Event<TEvent> left, out Event<TEvent> right)
		{
			// With fewer than two events both sides are the same event, or a default event when
			// there are none.
			if(this.Events.Length < 2)
			{
				left = this.Events.Length > 0 ? this.Events[0] : new Event<TEvent>();
				right = left;
				return;
			}

			int beforeFrame, afterFrame;
			this.GetIndexesBracketing(time, out beforeFrame, out afterFrame);

			left = this.Events[beforeFrame];
			right = this.Events[afterFrame];
		}

		public IEnumerable<Event<TEvent>> GetEventsBetween(float firstTime, float secondTime, bool forward)
		{
			// Equal bounds give nothing, not a full wrap.
			if(firstTime==secondTime)
				yield break;

			foreach(var evt in this.Events)
			{
				// The range includes the first time but not the second: [first, second).
				// When the first time is after the second, the range wraps around: [first, end] and [start, second).
				if(firstTime < secondTime ? ((evt.Time >= firstTime) && (evt.Time < secondTime)) : ((evt.Time >= firstTime) || (evt.Time < secondTime)))
					yield return evt;
			}
		}

	}

	public static class EventList
	{
		public static EventList<T> Create<T>(T defaultValue)
		{
			return new EventList<T>(defaultValue);
		}
	}
}
