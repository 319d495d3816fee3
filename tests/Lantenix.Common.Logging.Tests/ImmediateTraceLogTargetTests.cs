/*
 * Entries reach System.Diagnostics.Trace by level, written before Log returns.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Xunit;

namespace Lantenix.Common.Logging.Tests
{
	/// <summary>
	/// Trace.Listeners is process-wide, so the listener is added per test instance and removed in
	/// Dispose.
	/// </summary>
	public class ImmediateTraceLogTargetTests : IDisposable
	{
		private class RecordingListener : TraceListener
		{
			public List<(TraceEventType, string)> Events { get; } = new List<(TraceEventType, string)>();

			/// <summary>
			/// Keeps only the text after the last " - ", which in a formatted line is the message.
			/// </summary>
			public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message) =>
				Events.Add((eventType, message.Substring(message.LastIndexOf(" - ") + 3)));

			/// <summary>
			/// Write and WriteLine must be overridden. Leaving them empty records only TraceEvent
			/// calls.
			/// </summary>
			public override void Write(string message) { }

			public override void WriteLine(string message) { }
		}

		private readonly RecordingListener _listener = new RecordingListener();

		public ImmediateTraceLogTargetTests() => Trace.Listeners.Add(_listener);

		public void Dispose() => Trace.Listeners.Remove(_listener);

		[Fact]
		public void WritesByLevelBeforeLogReturnsAndSkipsWhatItsFilterDrops()
		{
			// The second rule drops Trace entries, so Trace should add no event.
			var target = new ImmediateTraceLogTarget(new HumanReadableLogFormatter(), new BasicLogFilter<ImmediateTraceLogTarget>(new[]
			{
				FilterRules.All(LogLevel.Trace, LogLevel.Critical, true),
				FilterRules.SkipLower(string.Empty, LogLevel.Trace)
			}));
			ILog log = new DefaultLog(new[] { target }, "Shop");

			foreach (var level in Enum.GetValues<LogLevel>())
			{
				var count = _listener.Events.Count;
				// Not awaited: the count is checked right after As returns, which shows the target
				// wrote before returning.
				log.This(() => level.ToString()).As(level);
				Assert.Equal(level == LogLevel.Trace ? count : count + 1, _listener.Events.Count);
			}

			// Critical and Error become Error events, Warning stays Warning, and Information and
			// Debug become Information events.
			Assert.Equal(new[]
			{
				(TraceEventType.Error, "Critical"), (TraceEventType.Error, "Error"), (TraceEventType.Warning, "Warning"),
				(TraceEventType.Information, "Information"), (TraceEventType.Information, "Debug")
			}, _listener.Events);
		}
	}
}
