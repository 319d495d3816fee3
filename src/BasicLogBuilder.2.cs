using System;
using System.Collections.Generic;
using System.Collections.Immutable;

namespace Lantenix.Common.Logging
{
    public class BasicLogBuilder : ILog
    {
        private readonly IImmutableList<ILogTarget> _logTargets;

        public BasicLogBuilder(IEnumerable<ILogTarget> logTargets)
        {
            _logTargets = logTargets.ToImmutableArray();
        }
        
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
            return LogEntryWrapper.Empty
                .WithLogTargets(_logTargets)
                .WithLogEntry(LogEntry.Empty
                    .WithFactories(LogEntry.Empty.GetFactories()
                        .WithMessageFactory(message))
                    .WithCaller(LogEntryCaller.Empty
                        .WithCallerInfo(callerMemberName, callerFilePath, callerLineNumber))
                    .WithCreated(DateTimeOffset.UtcNow));
        }
    }
}
