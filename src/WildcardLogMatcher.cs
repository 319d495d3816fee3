/*
 * Turns a wildcard pattern into a regular expression and leaves all matching to
 * RegularExpressionLogMatcher.
 */
using System;
using System.Collections.Immutable;

namespace Lantenix.Common.Logging
{
    public class WildcardLogMatcher : ILogMatcher
    {
        private readonly ILogMatcher _innerMatcher;

        public WildcardLogMatcher(string logger, LogLevel? min = null, LogLevel? max = null, params Type[] targets)
        {
            // Dots are escaped before the other replacements add their own dots, so "App.*"
            // becomes "App\..*". A "?" matches zero or one character.
            _innerMatcher = new RegularExpressionLogMatcher(logger.Replace(".", "\\.").Replace("*", ".*").Replace("?", ".?"), min, max, targets);
        }

        public bool IsMatch<TTarget>(string category, string typeName, int lineNumber, LogLevel logLevel) where TTarget : ILogTarget
        {
            return _innerMatcher.IsMatch<TTarget>(category, typeName, lineNumber, logLevel);
        }
    }
}
