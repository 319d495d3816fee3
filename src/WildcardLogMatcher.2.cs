using System;

namespace Lantenix.Common.Logging
{
    public class WildcardLogMatcher : ILogMatcher
    {
        private readonly ILogMatcher _innerMatcher;

        public WildcardLogMatcher(
            string logger,
            LogLevel? min = default,
            LogLevel? max = default,
            params Type[] targets)
        {
            _innerMatcher = new RegularExpressionLogMatcher(
                logger
                    .Replace(".", "\\.")
                    .Replace("*", ".*")
                    .Replace("?", ".?"),
                min,
                max,
                targets);
        }

        public bool IsMatch<TTarget>(string category, string typeName, int lineNumber, LogLevel logLevel)
            where TTarget : ILogTarget
        {
            return _innerMatcher.IsMatch<TTarget>(category, typeName, lineNumber, logLevel);
        }
    }
}
