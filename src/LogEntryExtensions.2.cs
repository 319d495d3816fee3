using System.Threading.Tasks;

namespace Lantenix.Common.Logging
{
    public static class LogEntryExtensions
    {
        public static Task Critical(this ILogEntryAsync entry) => entry.As(LogLevel.Critical);
        public static Task Debug(this ILogEntryAsync entry) => entry.As(LogLevel.Debug);
        public static Task Error(this ILogEntryAsync entry) => entry.As(LogLevel.Error);
        public static Task Information(this ILogEntryAsync entry) => entry.As(LogLevel.Information);
        public static Task Trace(this ILogEntryAsync entry) => entry.As(LogLevel.Trace);
        public static Task Warning(this ILogEntryAsync entry) => entry.As(LogLevel.Warning);

        public static void Critical(this ILogEntrySync entry) => entry.As(LogLevel.Critical);
        public static void Debug(this ILogEntrySync entry) => entry.As(LogLevel.Debug);
        public static void Error(this ILogEntrySync entry) => entry.As(LogLevel.Error);
        public static void Information(this ILogEntrySync entry) => entry.As(LogLevel.Information);
        public static void Trace(this ILogEntrySync entry) => entry.As(LogLevel.Trace);
        public static void Warning(this ILogEntrySync entry) => entry.As(LogLevel.Warning);
    }
}
