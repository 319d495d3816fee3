using Lantenix.Common.ExtensionMethods;
using System;
using System.Collections.Immutable;
using System.Linq;
using System.Threading.Tasks;

namespace Lantenix.Common.Logging
{
    internal class LogEntryWrapper :
        ILogEntryAsync,
        ILogEntry<ILogEntryAsync>,
        ILogEntrySync,
        ILogEntry<ILogEntrySync>
    {
        private readonly LogEntry _logEntry;
        private readonly IImmutableList<ILogTarget> _logTargets;


        public static LogEntryWrapper Empty { get; } = new LogEntryWrapper(LogEntry.Empty, ImmutableList<ILogTarget>.Empty);

        ILogEntryAsync ILogEntry<ILogEntryAsync>.WithCallerType(Type type)
        {
            return WithLogEntry(_logEntry.WithCaller(_logEntry.Caller.WithCallerType(type)));
        }

        ILogEntrySync ILogEntry<ILogEntrySync>.WithCallerType(Type type)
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
            return WithLogEntry(_logEntry.WithFactories(_logEntry.GetFactories().WithApplicationNameFactory(applicationNameFactory)));
        }

        ILogEntryAsync ILogEntry<ILogEntryAsync>.WithCategory(string category)
        {
            return WithLogEntry(_logEntry.WithCategory(category));
        }

        Task ILogEntryAsync.As(LogLevel logLevel)
        {
            return ((ILogEntryAsync)WithLogEntry(_logEntry.WithLogLevel(logLevel))).Send();
        }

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
            return WithLogEntry(_logEntry.WithFactories(_logEntry.GetFactories().WithApplicationNameFactory(applicationNameFactory)));
        }

        void ILogEntrySync.As(LogLevel logLevel)
        {
            ((ILogEntrySync)WithLogEntry(_logEntry.WithLogLevel(logLevel))).Send();
        }

        ILogEntrySync ILogEntry<ILogEntrySync>.WithCorrelation(Func<string> correlationIdFactory)
        {
            return WithLogEntry(_logEntry.WithFactories(_logEntry.GetFactories().WithCorrelationIdFactory(correlationIdFactory)));
        }

        public LogEntryWrapper WithLogTargets(IImmutableList<ILogTarget> logTargets)
        {
            return new LogEntryWrapper(_logEntry, logTargets);
        }

        public LogEntryWrapper WithLogEntry(LogEntry entry)
        {
            return new LogEntryWrapper(entry, _logTargets);
        }
        public LogEntryWrapper(LogEntry logEntry, IImmutableList<ILogTarget> logTargets)
        {
            _logEntry = logEntry;
            _logTargets = logTargets;
        }
    }
}
