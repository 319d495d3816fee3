/*
 * Holds one immutable log record: caller, level, time, exception, category and four string
 * factories for message, correlation id, application name and machine name. Every With method
 * builds a new entry, and the factories run lazily, at most once per entry, the first time their
 * property is read.
 */
using System;

namespace Lantenix.Common.Logging
{
	public class LogEntry
	{
		private readonly Lazy<string> _applicationName;
		private readonly Lazy<string> _correlationId;
		private readonly Lazy<string> _machineName;
		private readonly Lazy<string> _message;
		private readonly LogEntryFactories _factories;

		/// <summary>
		/// Fresh Lazy wrappers are made for every instance, so a factory already run on the entry a
		/// With call started from runs again on the new one.
		/// </summary>
		private LogEntry(LogEntryFactories factories, LogEntryCaller caller,
			LogLevel logLevel, DateTimeOffset created, Exception? exception, string? category)
		{
			_message = new Lazy<string>(TryExecuteFactory(factories.MessageFactory, "Message"));
			_correlationId = new Lazy<string>(TryExecuteFactory(factories.CorrelationIdFactory, "CorrelationId"));
			_applicationName = new Lazy<string>(TryExecuteFactory(factories.ApplicationNameFactory, "ApplicationName"));
			_machineName =
				new Lazy<string>(TryExecuteFactory(factories.MachineNameFactory, "MachineName"));
			_factories = factories;
			Caller = caller;
			LogLevel = logLevel;
			Created = created;
			Exception = exception;
			Category = category;
		}

		/// <summary>
		/// Wraps a factory so a throwing factory yields text instead of an exception; a
		/// MessageFactory throwing FormatException reads as Couldn't get Message due to exception:
		/// followed by the exception's ToString.
		/// </summary>
		private Func<string> TryExecuteFactory(Func<string> factory, string factoryName)
		{
			return () => 
			{
				try
				{
					return factory();
				}
				catch (Exception e)
				{
					return $"Couldn't get {factoryName} due to exception: {e}";
				}
			};
		}

		public LogEntry WithFactories(LogEntryFactories factories)
		{
			return new LogEntry(factories, Caller, LogLevel, Created, Exception, Category);
		}

		public LogEntry WithFactories(Func<LogEntryFactories, LogEntryFactories> factories)
		{
			return new LogEntry(factories(_factories), Caller, LogLevel, Created, Exception, Category);
		}

		public LogEntry WithCaller(LogEntryCaller caller)
		{
			return new LogEntry(_factories, caller, LogLevel, Created, Exception, Category);
		}

		public LogEntry WithCaller(Func<LogEntryCaller, LogEntryCaller> caller)
		{
			return new LogEntry(_factories, caller(Caller), LogLevel, Created, Exception, Category);
		}

		public LogEntry WithLogLevel(LogLevel logLevel)
		{
			return new LogEntry(_factories, Caller, logLevel, Created, Exception, Category);
		}

		public LogEntry WithCreated(DateTimeOffset created)
		{
			return new LogEntry(_factories, Caller, LogLevel, created, Exception, Category);
		}

		public LogEntry WithException(Exception exception)
		{
			return new LogEntry(_factories, Caller, LogLevel, Created, exception, Category);
		}

		public LogEntry WithCategory(string category)
		{
			return new LogEntry(_factories, Caller, LogLevel, Created, Exception, category);
		}

		/// <summary>
		/// Lets callers replace one factory while keeping the rest, as in
		/// WithFactories(GetFactories().WithMessageFactory(f)).
		/// </summary>
		public LogEntryFactories GetFactories()
		{
			return _factories;
		}

		public LogEntryCaller Caller { get; }
		public LogLevel LogLevel { get; }
		public DateTimeOffset Created { get; }
		public Exception? Exception { get; }
		public string? Category { get; }

		public string ApplicationName => _applicationName.Value;

		public string MachineName => _machineName.Value;

		public string Message => _message.Value;

		public string CorrelationId => _correlationId.Value;

		/// <summary>
		/// Starts at Trace level with the default creation time, no exception, an empty category
		/// and factories that all return empty strings.
		/// </summary>
		public static LogEntry Empty { get; } = new LogEntry(LogEntryFactories.Empty, LogEntryCaller.Empty, LogLevel.Trace, default, null, string.Empty);
	}
}
