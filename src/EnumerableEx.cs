/*
 * Adds a zip that runs to the end of the longer of two sequences, filling the shorter side with a
 * seed value instead of stopping early.
 */
using System;
using System.Collections.Generic;

namespace Server
{
	public static class EnumerableEx
	{
		public static IEnumerable<TReturn> ZipAll<T1, T2, TReturn>(this IEnumerable<T1> first, IEnumerable<T2> second, Func<T1, T2, TReturn> f, T1 seed1, T2 seed2)
		{
			using (IEnumerator<T1> iter1 = first.GetEnumerator())
			using (IEnumerator<T2> iter2 = second.GetEnumerator())
			{
				// For example, {1,2,3} with {a} and seed2 "-" yields f(1,a), f(2,-), f(3,-). The
				// second loop then yields nothing.
				while (iter1.MoveNext())
				{
					if (iter2.MoveNext())
						yield return f(iter1.Current, iter2.Current);
					else
						yield return f(iter1.Current, seed2);
				}
				while (iter2.MoveNext())
					yield return f(seed1, iter2.Current);
			}
		}

		/// <summary>
		/// Fills with default values such as null or 0.
		/// </summary>
		public static IEnumerable<TReturn> ZipAll<T1, T2, TReturn>(this IEnumerable<T1> first, IEnumerable<T2> second, Func<T1, T2, TReturn> f)
		{
			return ZipAll(first, second, f, default(T1), default(T2));
		}
	}
}
