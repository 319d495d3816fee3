/*
 * Async entry form whose As and Send return a Task to await.
 */
using System.Threading.Tasks;

namespace Lantenix.Common.Logging
{
    public interface ILogEntryAsync : ILogEntry<ILogEntryAsync>
    {
        Task As(LogLevel logLevel);
        Task Send();
    }
}
