/*
 * Formats an entry as one text line: local time converted from the stored UTC stamp, level,
 * optional correlation id and category, caller, message and any exception.
 */
namespace Lantenix.Common.Logging
{
	public class HumanReadableLogFormatter : ILogFormatter
	{
		/// <summary>
		/// The level is left-aligned in 12 characters, so Warning gets five trailing spaces inside
		/// the brackets.
		/// </summary>
		public string Format(LogEntry entry) =>
			$"{entry.Created.ToLocalTime():yyyy-MM-dd HH:mm:ss.fffffff} " +
			$"[{entry.LogLevel,-12}]" +
			$"{(string.IsNullOrWhiteSpace(entry.CorrelationId) ? string.Empty : "(" + entry.CorrelationId + ")")}" +
			$"{(string.IsNullOrWhiteSpace(entry.Category) ? string.Empty : " " + entry.Category + " -")}" +
			$" {entry.Caller.TypeName}.{entry.Caller.MemberName}@{entry.Caller.LineNumber}" +
			$" - " +
			$"{entry.Message}" +
			$"{(entry.Exception == null ? string.Empty : System.Environment.NewLine + entry.Exception?.ToString())}";
	}
}
