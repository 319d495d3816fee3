using System;
using System.Collections.Generic;

namespace Lantenix.Common.Logging
{
    public class DefaultLog : ILog
    {
        private readonly ILog _instance;

        public DefaultLog(IEnumerable<ILogTarget> logTargets)
        {
            _instance = new CurrentMachineNameDecorator(new BasicLogBuilder(logTargets));
        }

        public ILogEntryAsync This(
            Func<string> message,
            string callerFilePath,
            string callerMemberName,
            int callerLineNumber = -1)
        {
            return _instance.This(message, callerFilePath, callerMemberName, callerLineNumber);
        }

        public ILogEntrySync ThisSync(
            Func<string> message,
            string callerFilePath,
            string callerMemberName,
            int callerLineNumber = -1)
        {
            return _instance.ThisSync(message, callerFilePath, callerMemberName, callerLineNumber);
        }
    }
}
