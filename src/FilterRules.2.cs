using System;

namespace Lantenix.Common.Logging
{
    public static class FilterRules
    {
        public static ILogFilterRule All(
            LogLevel min,
            LogLevel max,
            bool shouldLog,
            params Type[] targetTypes)
        {
            return Wildcard(string.Empty, min, max, shouldLog, targetTypes);
        }

        public static ILogFilterRule Wildcard(
            string logger,
            LogLevel min,
            LogLevel max,
            bool shouldLog,
            params Type[] targetTypes)
        {
            return new LogFilterRule(
                new WildcardLogMatcher(logger, min, max, targetTypes),
                shouldLog);
        }

        public static ILogFilterRule RegularExpression(
            string logger,
            LogLevel min,
            LogLevel max,
            bool shouldLog,
            params Type[] targetTypes)
        {
            return new LogFilterRule(
                new RegularExpressionLogMatcher(logger, min, max, targetTypes),
                shouldLog);
        }

        public static ILogFilterRule SkipLower(
            string logger,
            LogLevel lowerOrEqual,
            params Type[] targetTypes)
        {
            return Wildcard(
                logger,
                LogLevel.Trace,
                lowerOrEqual,
                false,
                targetTypes);
        }
    }
}
