namespace Impeller
{
	using System.Collections;
	using System.Collections.Generic;


	/// <summary>
	/// A read-only view of a Dictionary. The source is not copied, so later edits to it show
	/// through.
	/// </summary>
	public sealed class ReadOnlyDictionary<TKey, TValue> : IReadOnlyDictionary<TKey, TValue>
	{
		readonly Dictionary<TKey, TValue> source;

		public ReadOnlyDictionary(Dictionary<TKey, TValue> source)
		{
			this.source = source;
		}

		/// <summary>
		/// Throws KeyNotFoundException for a missing key; Get does not.
		/// </summary>
		public TValue this[TKey key]
		{
			get { return source[key]; }
		}

		public int Count
		{
			get { return source.Count; }
		}

		public IEnumerable<TKey> Keys
		{
			get { return source.Keys; }
		}

		public IEnumerable<TValue> Values
		{
			get { return source.Values; }
		}

		public bool ContainsKey(TKey key)
		{
			return source.ContainsKey(key);
		}

		public bool TryGetValue(TKey key, out TValue value)
		{
			return source.TryGetValue(key, out value);
		}

		public Maybe<TValue> Get(TKey key)
		{
			return source.Get(key);
		}

		/// <summary>
		/// A new Dictionary with the same entries; edits to it never reach the source.
		/// </summary>
		public Dictionary<TKey, TValue> ToEditableDictionary()
		{
			return new Dictionary<TKey, TValue>(source, source.Comparer);
		}

		public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
		{
			return source.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
