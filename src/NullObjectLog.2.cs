using System;
using System.Threading.Tasks;

namespace Lantenix.Common.Logging
{
    public class NullObjectLog : ILog
    {
        public ILogEntryAsync This(Func<string> message, string callerFilePath = "«unknown»", string callerMemberName = "«unknown»", int callerLineNumber = -1)
        {
            return new NullObjectEntry();
        }

        public ILogEntrySync ThisSync(Func<string> message, string callerFilePath = "«unknown»", string callerMemberName = "«unknown»", int callerLineNumber = -1)
        {
            return new NullObjectEntry();
        }

        private class NullObjectEntry :
            ILogEntryAsync,
            ILogEntry<ILogEntryAsync>,
            ILogEntrySync,
            ILogEntry<ILogEntrySync>
        {
            ILogEntryAsync ILogEntry<ILogEntryAsync>.WithCallerType(Type type)
            {
                return this;
            }

            ILogEntrySync ILogEntry<ILogEntrySync>.WithCorrelation(Func<string> correlationIdFactory)
            {
                return this;
            }

            ILogEntrySync ILogEntry<ILogEntrySync>.WithException(Exception exception)
            {
                return this;
            }

            ILogEntrySync ILogEntry<ILogEntrySync>.WithMachineName(Func<string> machineNameFactory)
            {
                return this;
            }

            ILogEntrySync ILogEntry<ILogEntrySync>.WithApplicationName(Func<string> applicationNameFactory)
            {
                return this;
            }

            ILogEntrySync ILogEntry<ILogEntrySync>.WithCategory(string categoryName)
            {
                return this;
            }

            ILogEntrySync ILogEntry<ILogEntrySync>.WithCallerType(Type type)
            {
                return this;
            }

            ILogEntryAsync ILogEntry<ILogEntryAsync>.WithCorrelation(Func<string> correlationIdFactory)
            {
                return this;
            }

            ILogEntryAsync ILogEntry<ILogEntryAsync>.WithException(Exception exception)
            {
                return this;
            }

            ILogEntryAsync ILogEntry<ILogEntryAsync>.WithMachineName(Func<string> machineNameFactory)
            {
                return this;
            }

            ILogEntryAsync ILogEntry<ILogEntryAsync>.WithApplicationName(Func<string> applicationNameFactory)
            {
                return this;
            }

            ILogEntryAsync ILogEntry<ILogEntryAsync>.WithCategory(string categoryName)
            {
                return this;
            }

            Task ILogEntryAsync.As(LogLevel logLevel)
            {
                return Task.CompletedTask;
            }

            void ILogEntrySync.Send()
            {
                // dummy
            }

            void ILogEntrySync.As(LogLevel logLevel)
            {
                // dummy
            }

            Task ILogEntryAsync.Send()
            {
                return Task.CompletedTask;
            }
        }
    }
}
