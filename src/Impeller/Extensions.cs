namespace Impeller
{
	using System;
	using System.Collections.Generic;


	/// <summary>
	/// General extension methods. Unrelated to the global Extensions class of the Unity UI code.
	/// </summary>
	public static class Extensions
	{
		static readonly RandomGenerator random = new RandomGenerator();

		/// <summary>
		/// The value for key, or Nothing when the key is absent.
		/// </summary>
		public static Maybe<TValue> Get<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
		{
			TValue value;
			return dictionary.TryGetValue(key, out value) ? Maybe<TValue>.Just(value) : Maybe<TValue>.Nothing;
		}

		/// <summary>
		/// The value for key; when absent, defaultValue is stored first and returned.
		/// </summary>
		public static TValue GetOrAdd<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue)
		{
			TValue value;
			if (dictionary.TryGetValue(key, out value))
				return value;
			dictionary.Add(key, defaultValue);
			return defaultValue;
		}

		public static Maybe<T> FirstOrNothing<T>(this IEnumerable<T> items)
		{
			foreach (var item in items)
				return item;
			return Maybe.Nothing;
		}

		public static Maybe<T> FirstOrNothing<T>(this IEnumerable<T> items, Func<T, bool> predicate)
		{
			foreach (var item in items)
			{
				if (predicate(item))
					return item;
			}
			return Maybe.Nothing;
		}

		/// <summary>
		/// Same as Enumerable.Select: lazy, in order.
		/// </summary>
		public static IEnumerable<TResult> ZSelect<T, TResult>(this IEnumerable<T> items, Func<T, TResult> selector)
		{
			foreach (var item in items)
				yield return selector(item);
		}

		/// <summary>
		/// Same as Enumerable.Where: lazy, in order.
		/// </summary>
		public static IEnumerable<T> ZWhere<T>(this IEnumerable<T> items, Func<T, bool> predicate)
		{
			foreach (var item in items)
			{
				if (predicate(item))
					yield return item;
			}
		}

		/// <summary>
		/// Each distinct element (Key) with the number of times it occurs (Value), in order of
		/// first appearance.
		/// </summary>
		public static IEnumerable<KeyValuePair<T, int>> CountDistinct<T>(this IEnumerable<T> items)
		{
			var counts = new Dictionary<T, int>();
			var order = new List<T>();
			foreach (var item in items)
			{
				int count;
				if (!counts.TryGetValue(item, out count))
					order.Add(item);
				counts[item] = count + 1;
			}
			foreach (var item in order)
				yield return new KeyValuePair<T, int>(item, counts[item]);
		}

		public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
		{
			foreach (var item in items)
				action(item);
		}

		/// <summary>
		/// The position of the first equal element, or Nothing.
		/// </summary>
		public static Maybe<int> IndexOf<T>(this T[] items, T value)
		{
			return Utility.IndexOf(items, value);
		}

		/// <summary>
		/// Plays one of the sounds, chosen at random.
		/// </summary>
		public static void PlayRandom(this ISoundHandle[] sounds)
		{
			random.Choice(sounds).Play();
		}

		public static Degrees Degrees(this int value)
		{
			return new Degrees(value);
		}

		/// <summary>
		/// value modulo count, always in 0..count-1: -1 wraps to count - 1.
		/// </summary>
		public static int Wraparound(this int value, int count)
		{
			return ((value % count) + count) % count;
		}

		/// <summary>
		/// Chebyshev distance, so a diagonal step counts 1.
		/// </summary>
		public static int EvlatiaDistanceTo(this Index2 from, Index2 to)
		{
			return from.ZachhattanDistanceTo(to);
		}
	}
}
