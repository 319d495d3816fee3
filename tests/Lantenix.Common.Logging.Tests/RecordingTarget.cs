/*
 * Keeps every entry it is given, by Log and by LogSync, so tests can read fields no formatter prints.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Lantenix.Common.Logging.Tests
{
	public class RecordingTarget : ILogTarget
	{
		public List<LogEntry> Entries { get; } = new List<LogEntry>();

		public Task Log(LogEntry entry)
		{
			LogSync(entry);
			return Task.CompletedTask;
		}

		public void LogSync(LogEntry entry) => Entries.Add(entry);
	}
}
