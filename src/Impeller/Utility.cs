namespace Impeller
{
	using System;
	using System.Collections.Generic;


	public static class Utility
	{
		/// <summary>
		/// a + (b - a) * f(t), with t clamped to 0..1 first, so values before the start hold a
		/// and values past the end hold b.
		/// </summary>
		public static float Interp(float a, float b, double t, InterpFunc f)
		{
			return a + (b - a) * f(Clamp(0f, 1f, (float)t));
		}

		public static Vector2 Interp(Vector2 a, Vector2 b, double t, InterpFunc f)
		{
			return a.Lerp(b, f(Clamp(0f, 1f, (float)t)));
		}

		public static Color4 Interp(Color4 a, Color4 b, double t, InterpFunc f)
		{
			return a.Blend(b, f(Clamp(0f, 1f, (float)t)));
		}

		/// <summary>
		/// Note the argument order: the bounds come first. If min exceeds max, min wins.
		/// </summary>
		public static float Clamp(float min, float max, float value)
		{
			return Math.Max(min, Math.Min(max, value));
		}

		public static int Clamp(int min, int max, int value)
		{
			return Math.Max(min, Math.Min(max, value));
		}

		/// <summary>
		/// Order-dependent: (1, 2) and (2, 1) usually differ.
		/// </summary>
		public static int CombineHashes(params int[] hashes)
		{
			unchecked
			{
				int result = 17;
				foreach (var hash in hashes)
					result = result * 31 + hash;
				return result;
			}
		}

		/// <summary>
		/// Same length and equal elements in the same order.
		/// </summary>
		public static bool ArrayContentsEqual<T>(T[] left, T[] right)
		{
			if (left.Length != right.Length)
				return false;
			var comparer = EqualityComparer<T>.Default;
			for (int i = 0; i < left.Length; i++)
			{
				if (!comparer.Equals(left[i], right[i]))
					return false;
			}
			return true;
		}

		public static void ForEach<T>(IEnumerable<T> items, Action<T> action)
		{
			foreach (var item in items)
				action(item);
		}

		/// <summary>
		/// The position of the first equal element, or Nothing.
		/// </summary>
		public static Maybe<int> IndexOf<T>(IEnumerable<T> items, T value)
		{
			var comparer = EqualityComparer<T>.Default;
			int index = 0;
			foreach (var item in items)
			{
				if (comparer.Equals(item, value))
					return index;
				index++;
			}
			return Maybe.Nothing;
		}
	}
}
