/*
 * Writes formatted entries that pass this target's filter to the console, either directly or as a
 * separate task.
 */
using System;
using System.Threading.Tasks;

namespace Lantenix.Common.Logging
{
	public class ConsoleLogTarget : ILogTarget
	{
		private readonly ILogFormatter _logFormatter;
		private readonly ILogFilter<ConsoleLogTarget> _logFilter;

		public ConsoleLogTarget(ILogFormatter logFormatter, ILogFilter<ConsoleLogTarget> logFilter)
		{
			_logFormatter = logFormatter;
			_logFilter = logFilter;
		}

		public Task Log(LogEntry entry)
		{
			// Filtering and formatting run inside the task, and DenyChildAttach keeps tasks
			// started there from delaying its completion.
			return Task.Factory.StartNew(() => LogSync(entry), TaskCreationOptions.DenyChildAttach | TaskCreationOptions.PreferFairness);
		}

		public void LogSync(LogEntry entry)
		{
			if (!_logFilter.ShouldLog(entry)) return;
			Console
				.WriteLine(_logFormatter.Format(entry));
		}
	}
}
