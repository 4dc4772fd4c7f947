namespace Impeller
{
	using System;
	using System.Collections.Generic;
	using System.Linq;


	/// <summary>
	/// Random choices for game logic, over System.Random seeded from the clock.
	/// </summary>
	public sealed class RandomGenerator
	{
		readonly Random random = new Random();

		/// <summary>
		/// A uniformly chosen element. Throws when items is empty.
		/// </summary>
		public T Choice<T>(IEnumerable<T> items)
		{
			var list = items as IList<T> ?? items.ToList();
			return list[random.Next(list.Count)];
		}

		/// <summary>
		/// A choice among listed values, as in Choice(-1, 0, 1). Two are required so that a single
		/// collection argument always binds to the overload above, never becomes the one item.
		/// </summary>
		public T Choice<T>(T first, T second, params T[] more)
		{
			int index = random.Next(more.Length + 2);
			return index == 0 ? first : index == 1 ? second : more[index - 2];
		}

		/// <summary>
		/// Nothing when items is empty, instead of throwing.
		/// </summary>
		public Maybe<T> SafeChoice<T>(IEnumerable<T> items)
		{
			var list = items as IList<T> ?? items.ToList();
			return list.Count == 0 ? Maybe<T>.Nothing : Maybe<T>.Just(list[random.Next(list.Count)]);
		}

		/// <summary>
		/// 0 to max - 1.
		/// </summary>
		public int NextInt(int max)
		{
			return NextInt(0, max);
		}

		/// <summary>
		/// min to max - 1: (0, 4) gives 0, 1, 2 or 3.
		/// </summary>
		public int NextInt(int min, int max)
		{
			return random.Next(min, max);
		}

		/// <summary>
		/// In [0, 1).
		/// </summary>
		public float NextFloat()
		{
			// 24 random bits, so the float is exact and never rounds up to 1.
			return random.Next(1 << 24) / (float)(1 << 24);
		}

		/// <summary>
		/// True with the given probability: 0 never, 1 always.
		/// </summary>
		public bool Chance(double probability)
		{
			return random.NextDouble() < probability;
		}
	}
}
