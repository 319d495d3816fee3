/*
 * Formats an entry as one text line like HumanReadableLogFormatter, but passes the category and
 * caller parts through PadChunkRight(10).
 */
using System;
using Lantenix.Common.ExtensionMethods;

namespace Lantenix.Common.Logging
{
	public class AlignedHumanReadableLogFormatter : ILogFormatter
	{
		/// <summary>
		/// A category separator appears only for a non-blank category, and an exception follows on
		/// a new line.
		/// </summary>
		public string Format(LogEntry entry) =>
			$"{entry.Created.ToLocalTime():yyyy-MM-dd HH:mm:ss.fffffff} " +
			$"[{entry.LogLevel,-12}]" +
			$"{(string.IsNullOrWhiteSpace(entry.CorrelationId) ? string.Empty : "(" + entry.CorrelationId + ")")}" +
			$"{(string.IsNullOrWhiteSpace(entry.Category) ? string.Empty : " " + entry.Category).PadChunkRight(10)}" +
			$"{(string.IsNullOrWhiteSpace(entry.Category) ? string.Empty : " - ")}" +
			$"{$" {entry.Caller.TypeName}.{entry.Caller.MemberName}@{entry.Caller.LineNumber}".PadChunkRight(10)}" +
			$" - " +
			$"{entry.Message}" +
			$"{(entry.Exception == null ? string.Empty : Environment.NewLine + entry.Exception?.ToString())}";
	}
}
