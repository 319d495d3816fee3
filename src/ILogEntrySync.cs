/*
 * Sync entry form: As and Send return void instead of a Task.
 */
namespace Lantenix.Common.Logging
{
    public interface ILogEntrySync : ILogEntry<ILogEntrySync>
    {
        void As(LogLevel logLevel);
        void Send();
    }
}
