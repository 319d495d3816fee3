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

        private LogEntry(
            LogEntryFactories factories,
            LogEntryCaller caller,
            LogLevel logLevel,
            DateTimeOffset created,
            Exception exception,
            string category)
        {
            _message = new Lazy<string>(factories.MessageFactory);
            _correlationId = new Lazy<string>(factories.CorrelationIdFactory);
            _applicationName = new Lazy<string>(factories.ApplicationNameFactory);
            _machineName = new Lazy<string>(factories.MachineNameFactory);

            _factories = factories;
            Caller = caller;
            LogLevel = logLevel;
            Created = created;
            Exception = exception;
            Category = category;
        }

        public LogEntry WithFactories(LogEntryFactories factories)
        {
            return new LogEntry(
                factories,
                Caller,
                LogLevel,
                Created,
                Exception,
                Category);
        }
        public LogEntry WithFactories(Func<LogEntryFactories, LogEntryFactories> factories)
        {
            return new LogEntry(
                factories(_factories),
                Caller,
                LogLevel,
                Created,
                Exception,
                Category);
        }

        public LogEntry WithCaller(LogEntryCaller caller)
        {
            return new LogEntry(
                _factories,
                caller,
                LogLevel,
                Created,
                Exception,
                Category);
        }

        public LogEntry WithCaller(Func<LogEntryCaller, LogEntryCaller> caller)
        {
            return new LogEntry(
                _factories,
                caller(Caller),
                LogLevel,
                Created,
                Exception,
                Category);
        }

        public LogEntry WithLogLevel(LogLevel logLevel)
        {
            return new LogEntry(
                _factories,
                Caller,
                logLevel,
                Created,
                Exception,
                Category);
        }

        public LogEntry WithCreated(DateTimeOffset created)
        {
            return new LogEntry(
                _factories,
                Caller,
                LogLevel,
                created,
                Exception,
                Category);
        }

        public LogEntry WithException(Exception exception)
        {
            return new LogEntry(
                _factories,
                Caller,
                LogLevel,
                Created,
                exception,
                Category);
        }

        public LogEntry WithCategory(string category)
        {
            return new LogEntry(
                _factories,
                Caller,
                LogLevel,
                Created,
                Exception,
                category);
        }
        
        public LogEntryFactories GetFactories()
        {
            return _factories;
        }

        public LogEntryCaller Caller { get; }
        public LogLevel LogLevel { get; }
        public DateTimeOffset Created { get; }
        public Exception Exception { get; }
        public string Category { get; }
        public string ApplicationName => _applicationName.Value;
        public string MachineName => _machineName.Value;
        public string Message => _message.Value;
        public string CorrelationId => _correlationId.Value;

        public static LogEntry Empty { get; } = new LogEntry(
            LogEntryFactories.Empty,
            LogEntryCaller.Empty,
            LogLevel.Trace,
            DateTimeOffset.MinValue,
            null,
            string.Empty);
    }
}
