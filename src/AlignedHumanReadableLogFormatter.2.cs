using Lantenix.Common.ExtensionMethods;
using System;

namespace Lantenix.Common.Logging
{
    public class AlignedHumanReadableLogFormatter : ILogFormatter
    {
        public string Format(LogEntry entry)
        {
            return $"{entry.Created.ToLocalTime():yyyy-MM-dd HH:mm:ss.fffffff} " +
                   $"[{entry.LogLevel,-12}]" +
                   (string.IsNullOrWhiteSpace(entry.CorrelationId) ? string.Empty : $"({entry.CorrelationId})") +
                   (string.IsNullOrWhiteSpace(entry.Category) ? string.Empty : $" {entry.Category}").PadChunkRight(10) +
                   (string.IsNullOrWhiteSpace(entry.Category) ? string.Empty : " - ") + $" {entry.Caller.TypeName}.{entry.Caller.MemberName}@{entry.Caller.LineNumber}".PadChunkRight(10) +
                   $" - {entry.Message}" +
                   (entry.Exception == null ? string.Empty : Environment.NewLine + entry.Exception?.ToString());
        }
    }
}
