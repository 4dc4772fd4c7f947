using System;
using System.Collections.Generic;

namespace Impeller
{
	/// <summary>
	/// Schedules items and Actions at offsets from the time of the last GetAt.
	/// </summary>
	/// <remarks>
	/// GetAt runs the Actions that are due (once each), drops the items the isFinished predicate
	/// reports finished at their local time, and returns the others that have started. Adds and
	/// Clear made while GetAt runs (from an Action) take effect when it ends, so an Action added
	/// then runs on a later GetAt.
	/// </remarks>
	public sealed class Timeline<T>
	{
		private sealed class Entry
		{
			public readonly float Start;
			public readonly T Item;
			public readonly Action Callback;

			public Entry(float start, T item, Action callback)
			{
				this.Start = start;
				this.Item = item;
				this.Callback = callback;
			}
		}

		private readonly Func<T, float, bool> isFinished;
		private readonly List<Entry> entries = new List<Entry>();
		private readonly List<Entry> staged = new List<Entry>();
		private bool running;
		private bool clearStaged;
		private float lastTime;

		/// <summary>
		/// isFinished gets an item and its local time (the time since it started).
		/// </summary>
		public Timeline(Func<T, float, bool> isFinished)
		{
			this.isFinished = isFinished;
		}

		public void Add(float startOffset, T item)
		{
			AddEntry(new Entry(lastTime + startOffset, item, null));
		}

		public void Add(float startOffset, Action callback)
		{
			AddEntry(new Entry(lastTime + startOffset, default(T), callback));
		}

		private void AddEntry(Entry entry)
		{
			if(running)
				staged.Add(entry);
			else
				entries.Add(entry);
		}

		public void Clear()
		{
			if(running)
			{
				staged.Clear();
				clearStaged = true;
			}
			else
				entries.Clear();
		}

		/// <summary>
		/// The started, unfinished items, each with its local time, in the order they were added.
		/// </summary>
		public IEnumerable<Event<T>> GetAt(float time)
		{
			lastTime = time;
			running = true;
			var result = new List<Event<T>>();
			var kept = new List<Entry>();
			foreach(var entry in entries)
			{
				if(time < entry.Start)
					kept.Add(entry);
				else if(entry.Callback != null)
					entry.Callback();
				else if(!isFinished(entry.Item, time - entry.Start))
				{
					kept.Add(entry);
					result.Add(new Event<T>(time - entry.Start, entry.Item));
				}
			}
			running = false;

			entries.Clear();
			if(!clearStaged)
				entries.AddRange(kept);
			clearStaged = false;
			entries.AddRange(staged);
			staged.Clear();
			return result;
		}
	}
}
