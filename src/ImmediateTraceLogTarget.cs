/*
 * Sends entries that pass this target's filter to System.Diagnostics.Trace, choosing the trace
 * method by level; the Task-returning Log wraps a call to LogSync.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Lantenix.Common.ExtensionMethods;

namespace Lantenix.Common.Logging
{
	public class ImmediateTraceLogTarget : ILogTarget
	{
		private readonly ILogFormatter _logFormatter;
		private readonly ILogFilter<ImmediateTraceLogTarget> _logFilter;

		public ImmediateTraceLogTarget(ILogFormatter logFormatter, ILogFilter<ImmediateTraceLogTarget> logFilter)
		{
			_logFormatter = logFormatter;
			_logFilter = logFilter;
		}

		public Task Log(LogEntry entry)
		{
			return Task.CompletedTask.With(() => LogSync(entry));
		}

		public void LogSync(LogEntry entry)
		{
			if (!_logFilter.ShouldLog(entry)) return;
			var result = _logFormatter.Format(entry);
			// Critical and Error share TraceError, and Information, Debug and Trace share
			// TraceInformation; any other level value throws ArgumentOutOfRangeException after
			// formatting.
			switch (entry.LogLevel)
			{
				case LogLevel.Critical:
				case LogLevel.Error:
					Trace.TraceError(result);
					break;
				case LogLevel.Warning:
					Trace.TraceWarning(result);
					break;
				case LogLevel.Information:
				case LogLevel.Debug:
				case LogLevel.Trace:
					Trace.TraceInformation(result);
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}
	}
}
