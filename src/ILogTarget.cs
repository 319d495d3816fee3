/*
 * An output takes entries through a Task-returning Log or a void LogSync.
 */
using System.Threading.Tasks;

namespace Lantenix.Common.Logging
{
    public interface ILogTarget
    {
        Task Log(LogEntry entry);
        void LogSync(LogEntry entry);
    }
}
