/*
 * Starts every log call with a wrapper holding the fixed target list and an entry carrying the
 * message factory, caller details and a UTC creation time taken now, not when sent. The level
 * stays at Trace until As sets it.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;

namespace Lantenix.Common.Logging
{
	public class BasicLogBuilder : ILog
	{
		private readonly IImmutableList<ILogTarget> _logTargets;

		/// <summary>
		/// ToImmutableArray copies the targets once, so later changes to the source sequence never
		/// reach entries.
		/// </summary>
		public BasicLogBuilder(IEnumerable<ILogTarget> logTargets) => _logTargets = ImmutableArray.ToImmutableArray(logTargets);

		public ILogEntryAsync This(
			Func<string> message,
			string callerFilePath,
			string callerMemberName,
			int callerLineNumber)
		{
			return Create(message, callerFilePath, callerMemberName, callerLineNumber);
		}

		public ILogEntrySync ThisSync(
			Func<string> message,
			string callerFilePath,
			string callerMemberName,
			int callerLineNumber)
		{
			return Create(message, callerFilePath, callerMemberName, callerLineNumber);
		}

		private LogEntryWrapper Create(Func<string> message,
			string callerFilePath,
			string callerMemberName,
			int callerLineNumber)
		{
			return LogEntryWrapper
				.Empty
				.WithLogTargets(_logTargets)
				.WithLogEntry(LogEntry
					.Empty
					.WithFactories(LogEntry.Empty.GetFactories().WithMessageFactory(message))
					.WithCaller(LogEntryCaller.Empty.WithCallerInfo(callerMemberName, callerFilePath, callerLineNumber))
					.WithCreated(DateTimeOffset.UtcNow));
		}
	}
}
