namespace Impeller
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;


	/// <summary>
	/// A collection that may be edited while it is being enumerated: Add, RemoveAll and
	/// RemoveWhere are staged, and take effect together on CommitChanges. Enumeration sees only
	/// committed items.
	/// </summary>
	public sealed class AlwaysMutableCollection<T> : IEnumerable<T>
	{
		readonly List<T> items = new List<T>();
		readonly List<T> added = new List<T>();
		readonly List<T> removed = new List<T>();
		bool clearing;

		public void Add(T item)
		{
			added.Add(item);
		}

		/// <summary>
		/// Drops every item committed or added so far; items added after this call survive.
		/// </summary>
		public void RemoveAll()
		{
			clearing = true;
			added.Clear();
			removed.Clear();
		}

		/// <summary>
		/// Tests every item that would be present after a commit now. Items added while the
		/// predicate runs are not tested.
		/// </summary>
		public void RemoveWhere(Func<T, bool> predicate)
		{
			var candidates = (clearing ? Enumerable.Empty<T>() : items).Concat(added).ToArray();
			foreach (var item in candidates)
			{
				if (predicate(item))
					removed.Add(item);
			}
		}

		public void CommitChanges()
		{
			if (clearing)
				items.Clear();
			items.AddRange(added);
			foreach (var item in removed)
				items.Remove(item);
			clearing = false;
			added.Clear();
			removed.Clear();
		}

		public IEnumerator<T> GetEnumerator()
		{
			return items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
