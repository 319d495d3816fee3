/*
 * Shortcuts for building filter rules; each pairs a wildcard or regular-expression matcher over
 * logger pattern, level range and target types with a log or skip verdict.
 */
using System;

namespace Lantenix.Common.Logging
{
	public static class FilterRules
	{
		public static ILogFilterRule All(LogLevel min, LogLevel max, bool shouldLog, params Type[] targetTypes) => 
			Wildcard(string.Empty, min, max, shouldLog, targetTypes);

		public static ILogFilterRule Wildcard(string logger, LogLevel min, LogLevel max, bool shouldLog, params Type[] targetTypes) => 
			new LogFilterRule(new WildcardLogMatcher(logger, min, max, targetTypes), shouldLog);

		public static ILogFilterRule RegularExpression(string logger, LogLevel min, LogLevel max, bool shouldLog, params Type[] targetTypes) => 
			new LogFilterRule(new RegularExpressionLogMatcher(logger, min, max, targetTypes), shouldLog);

		/// <summary>
		/// Builds a skipping wildcard rule whose level range runs from Trace up to the given level.
		/// </summary>
		public static ILogFilterRule SkipLower(string logger, LogLevel lowerOrEqual, params Type[] targetTypes) =>
			Wildcard(logger, LogLevel.Trace, lowerOrEqual, false, targetTypes);
	}
}
