/*
 * Turns one log entry into a single string.
 */
namespace Lantenix.Common.Logging
{
    public interface ILogFormatter
    {
        string Format(LogEntry entry);
    }
}
