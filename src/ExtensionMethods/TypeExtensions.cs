/*
 * Names a type as it reads in code: a generic type without its "`N" suffix and with its type
 * arguments in angle brackets, so Dictionary<string, int> gives Dictionary<String, Int32>.
 */
using System;
using System.Linq;

namespace Lantenix.Common.ExtensionMethods
{
	public static class TypeExtensions
	{
		public static string GetFriendlyName(this Type type)
		{
			if (!type.IsGenericType) return type.Name;
			var tick = type.Name.IndexOf('`');
			var name = tick < 0 ? type.Name : type.Name.Substring(0, tick);
			return $"{name}<{type.GetGenericArguments().Select(GetFriendlyName).Join(", ")}>";
		}
	}
}
