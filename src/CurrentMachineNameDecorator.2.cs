using System;

namespace Lantenix.Common.Logging
{
    public class CurrentMachineNameDecorator : ILog
    {
        private readonly ILog _logImplementation;

        public CurrentMachineNameDecorator(ILog logImplementation)
        {
            _logImplementation = logImplementation;
        }

        public ILogEntryAsync This(
            Func<string> message,
            string callerFilePath = "«unknown»",
            string callerMemberName = "«unknown»",
            int callerLineNumber = -1)
        {
            return _logImplementation.This(message, callerFilePath, callerMemberName, callerLineNumber)
                .WithMachineName(GetCurrentMachineName);
        }

        private string GetCurrentMachineName()
        {
            return Environment.MachineName;
        }

        public ILogEntrySync ThisSync(
            Func<string> message,
            string callerFilePath = "«unknown»",
            string callerMemberName = "«unknown»",
            int callerLineNumber = -1)
        {
            return _logImplementation.ThisSync(message, callerFilePath, callerMemberName, callerLineNumber)
                .WithMachineName(GetCurrentMachineName);
        }
    }
}
