/*
 * Joins strings and runs an action for each item of a sequence, in order.
 */
using System;
using System.Collections.Generic;

namespace Lantenix.Common.ExtensionMethods
{
	public static class EnumerableExtensions
	{
		public static string Join(this IEnumerable<string> values, string separator) => string.Join(separator, values);

		public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
		{
			foreach (var item in items) action(item);
		}
	}
}
