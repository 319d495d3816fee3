namespace Lantenix.Common.Logging
{
    public class LogFilterRule : ILogFilterRule
    {
        private readonly ILogMatcher _matcher;

        public LogFilterRule(ILogMatcher matcher, bool shouldLog)
        {
            _matcher = matcher;
            ShouldLog = shouldLog;
        }

        public bool ShouldLog { get; }

        ILogFilterResult ILogFilterRule.ShouldLog<TTarget>(LogEntry entry)
        {
            return _matcher.IsMatch<TTarget>(
                entry.Category,
                entry.Caller.TypeName,
                entry.Caller.LineNumber,
                entry.LogLevel)
                ? LogFilterResults.GetShouldLog(ShouldLog)
                : LogFilterResults.NotSupported;
        }

        public override string ToString()
        {
            return $"{(ShouldLog ? "✔" : "❌")} {_matcher}";
        }
    }
}
