/*
 * Covariant T lets every With method return the entry's own sync or async type, so calls chain.
 * Correlation, machine and application names are passed as functions.
 */
using System;

namespace Lantenix.Common.Logging
{
    public interface ILogEntry<out T>
    {
        T WithCallerType(Type type);
        T WithCorrelation(Func<string> correlationIdFactory);
        T WithException(Exception exception);
        T WithMachineName(Func<string> machineNameFactory);
        T WithApplicationName(Func<string> applicationNameFactory);
        T WithCategory(string categoryName);
        T WithCallerInfo(string callerFilePath, string callerMemberName, int callerLineNumber);
    }
}
