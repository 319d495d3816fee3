/*
 * Pairs a log entry with the targets it will go to and implements both the async and sync fluent
 * interfaces over that pair. Every builder method derives a changed LogEntry and returns a new
 * wrapper with the same targets through WithLogEntry; As sets the level and then sends, and Send
 * passes the entry to each target.
 */
using System;
using System.Collections.Immutable;
using System.Linq;
using System.Threading.Tasks;
using Lantenix.Common.ExtensionMethods;

namespace Lantenix.Common.Logging
{
	internal class LogEntryWrapper : ILogEntryAsync, ILogEntrySync
	{
		/// <summary>
		/// Has no targets, so an entry built from it is sent nowhere until WithLogTargets supplies
		/// a list.
		/// </summary>
		public static LogEntryWrapper Empty { get; } = new LogEntryWrapper(LogEntry.Empty, ImmutableArray.ToImmutableArray(new ILogTarget[0]));

		private readonly LogEntry _logEntry;
		private readonly IImmutableList<ILogTarget> _logTargets;

		public LogEntryWrapper WithLogTargets(IImmutableList<ILogTarget> logTargets)
		{
			return new LogEntryWrapper(_logEntry, logTargets);
		}

		public LogEntryWrapper(LogEntry logEntry, IImmutableList<ILogTarget> logTargets)
		{
			_logEntry = logEntry;
			_logTargets = logTargets;
		}

		ILogEntryAsync ILogEntry<ILogEntryAsync>.WithCallerType(Type? type)
		{
			// Only the caller's type is replaced; member name, file path and line number stay as
			// captured.
			return WithLogEntry(_logEntry.WithCaller(_logEntry.Caller.WithCallerType(type)));
		}

		ILogEntrySync ILogEntry<ILogEntrySync>.WithCallerType(Type? type)
		{
			return WithLogEntry(_logEntry.WithCaller(_logEntry.Caller.WithCallerType(type)));
		}

		ILogEntryAsync ILogEntry<ILogEntryAsync>.WithCorrelation(Func<string> correlationIdFactory)
		{
			return WithLogEntry(_logEntry.WithFactories(_logEntry.GetFactories().WithCorrelationIdFactory(correlationIdFactory)));
		}

		ILogEntryAsync ILogEntry<ILogEntryAsync>.WithException(Exception exception)
		{
			return WithLogEntry(_logEntry.WithException(exception));
		}

		ILogEntryAsync ILogEntry<ILogEntryAsync>.WithMachineName(Func<string> machineNameFactory)
		{
			return WithLogEntry(_logEntry.WithFactories(_logEntry.GetFactories().WithMachineNameFactory(machineNameFactory)));
		}

		ILogEntryAsync ILogEntry<ILogEntryAsync>.WithApplicationName(Func<string> applicationNameFactory)
		{
			return WithLogEntry(_logEntry.WithFactories(_logEntry.GetFactories().WithApplicationNameFactory(
				applicationNameFactory)));
		}

		ILogEntryAsync ILogEntry<ILogEntryAsync>.WithCategory(string category)
		{
			return WithLogEntry(_logEntry.WithCategory(category));
		}

		/// <summary>
		/// The interface takes file path before member name, while LogEntryCaller.WithCallerInfo
		/// takes member name first, so the arguments are reordered here; the lambda form keeps the
		/// existing caller type.
		/// </summary>
		ILogEntrySync ILogEntry<ILogEntrySync>.WithCallerInfo(string callerFilePath, string callerMemberName, int callerLineNumber)
		{
			return WithLogEntry(_logEntry.WithCaller(caller => caller.WithCallerInfo(callerMemberName, callerFilePath,
				callerLineNumber)));
		}

		ILogEntryAsync ILogEntry<ILogEntryAsync>.WithCallerInfo(string callerFilePath, string callerMemberName, int callerLineNumber)
		{
			return WithLogEntry(_logEntry.WithCaller(caller => caller.WithCallerInfo(callerMemberName, callerFilePath, callerLineNumber)));
		}

		/// <summary>
		/// The level is applied to a new wrapper that is then sent, so this wrapper keeps its
		/// previous level and can still be sent again.
		/// </summary>
		Task ILogEntryAsync.As(LogLevel logLevel)
		{
			return ((ILogEntryAsync)WithLogEntry(_logEntry.WithLogLevel(logLevel))).Send();
		}

		/// <summary>
		/// Every target's Log is started before any is awaited; with no targets Task.WhenAll
		/// returns a completed task, and if any target's task faults the combined task faults once
		/// all have finished.
		/// </summary>
		Task ILogEntryAsync.Send()
		{
			return Task.WhenAll(_logTargets.Select(target => target.Log(_logEntry)));
		}

		void ILogEntrySync.Send()
		{
			_logTargets.ForEach(target => target.LogSync(_logEntry));
		}

		ILogEntrySync ILogEntry<ILogEntrySync>.WithCategory(string category)
		{
			return WithLogEntry(_logEntry.WithCategory(category));
		}

		ILogEntrySync ILogEntry<ILogEntrySync>.WithException(Exception exception)
		{
			return WithLogEntry(_logEntry.WithException(exception));
		}

		ILogEntrySync ILogEntry<ILogEntrySync>.WithMachineName(Func<string> machineNameFactory)
		{
			return WithLogEntry(_logEntry.WithFactories(_logEntry.GetFactories().WithMachineNameFactory(machineNameFactory)));
		}

		ILogEntrySync ILogEntry<ILogEntrySync>.WithApplicationName(Func<string> applicationNameFactory)
		{
			return WithLogEntry(_logEntry.WithFactories(_logEntry.GetFactories().WithApplicationNameFactory(
				applicationNameFactory)));
		}

		void ILogEntrySync.As(LogLevel logLevel)
		{
			((ILogEntrySync)WithLogEntry(_logEntry.WithLogLevel(logLevel))).Send();
		}

		ILogEntrySync ILogEntry<ILogEntrySync>.WithCorrelation(Func<string> correlationIdFactory)
		{
			return WithLogEntry(_logEntry.WithFactories(_logEntry.GetFactories().WithCorrelationIdFactory(correlationIdFactory)));
		}

		/// <summary>
		/// Keeps the target list, so every builder step preserves where the entry will be sent.
		/// </summary>
		public LogEntryWrapper WithLogEntry(LogEntry entry)
		{
			return new LogEntryWrapper(entry, _logTargets);
		}
	}
}
