using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;

namespace Lantenix.Common.Logging
{
    public class BasicLogFilter<TFor> : ILogFilter<TFor>
        where TFor : ILogTarget
    {
        private readonly IImmutableList<ILogFilterRule> _filters;

        public BasicLogFilter(IReadOnlyCollection<ILogFilterRule> filters)
        {
            // Order filters descending to find first valid rule
            _filters = filters.Reverse().ToImmutableArray();
        }

        public bool ShouldLog(LogEntry logEntry)
        {
            return _filters
                .Select(rule => rule.ShouldLog<TFor>(logEntry))
                .FirstOrDefault(result => result.WasSupported)
                ?.Value ?? false;
        }
    }
}
