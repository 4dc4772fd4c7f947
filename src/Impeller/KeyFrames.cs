using System.Collections;
using System.Collections.Generic;

namespace Impeller
{
	/// <summary>
	/// Values at times, kept in time order (keys sharing a time keep the order they were added).
	/// </summary>
	public class KeyFrames<T> : IEnumerable<Event<T>>
	{
		private readonly List<Event<T>> frames = new List<Event<T>>();

		public void Add(float time, T value)
		{
			var index = frames.Count;
			while(index > 0 && frames[index - 1].Time > time)
				--index;
			frames.Insert(index, new Event<T>(time, value));
		}

		public int Count { get { return frames.Count; } }

		public Event<T> this[int index] { get { return frames[index]; } }

		public IEnumerator<Event<T>> GetEnumerator()
		{
			return frames.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
