/*
 * Starts an entry from a message function, in async or sync form. The compiler fills the caller
 * parameters at each call site unless they are passed explicitly.
 */
using System;
using System.Runtime.CompilerServices;

namespace Lantenix.Common.Logging
{
    public interface ILog
    {
        ILogEntryAsync This(Func<string> message, [CallerFilePath] string callerFilePath = "«unknown»", [CallerMemberName] string callerMemberName = "«unknown»", [CallerLineNumber] int callerLineNumber = -1);
        ILogEntrySync ThisSync(Func<string> message, [CallerFilePath] string callerFilePath = "«unknown»", [CallerMemberName] string callerMemberName = "«unknown»", [CallerLineNumber] int callerLineNumber = -1);
    }
}
