/*
 * Ordered most severe first: Critical is 0 and Trace is 5.
 */
namespace Lantenix.Common.Logging
{
    public enum LogLevel
    {
        Critical,
        Error,
        Warning,
        Information,
        Debug,
        Trace
    }
}
