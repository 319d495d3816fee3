using System;

namespace Lantenix.Common.Logging
{
    public class HumanReadableLogFormatter : ILogFormatter
    {
        public string Format(LogEntry entry)
        {
            return $"{entry.Created.ToLocalTime():yyyy-MM-dd HH:mm:ss.fffffff} " +
                $"[{entry.LogLevel,-12}]" +
                (string.IsNullOrWhiteSpace(entry.CorrelationId) ? string.Empty : $"({entry.CorrelationId})") +
                (string.IsNullOrWhiteSpace(entry.Category) ? string.Empty : $" {entry.Category} -") +
                $" {entry.Caller.TypeName}.{entry.Caller.MemberName}@{entry.Caller.LineNumber}" +
                $" - {entry.Message}" +
                (entry.Exception == null ? string.Empty : Environment.NewLine + entry.Exception?.ToString());
        }
    }
}
