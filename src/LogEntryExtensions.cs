/*
 * Adds fluent helpers over the log interfaces: Section opens a timed section whose entries all
 * carry the caller's location, and each level method finishes an entry by passing one fixed level
 * to As. The async forms return that Task and the sync forms return nothing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Lantenix.Common.Logging
{
    public static class LogEntryExtensions
    {
        /// <summary>
        /// The caller parameters are filled at the call site of Section, and the lambda passes them
        /// on with WithCallerInfo, tying every section entry to the place that opened the section.
        /// Each message reads like "Start section: Load file", and both parts are built only when
        /// the message function runs. Without getOptions, the identity function keeps
        /// SectionOptions.Empty.
        /// </summary>
        public static Section Section(this ILog log, Func<string> sectionMessage, Func<SectionOptions, SectionOptions> getOptions = null,
            [CallerFilePath] string callerFilePath = "«unknown»",
            [CallerMemberName] string callerMemberName = "«unknown»",
            [CallerLineNumber] int callerLineNumber = -1
        )
        {
            return new Section(messageFunc => log.This(() => messageFunc() + ": " + sectionMessage()).WithCallerInfo(callerFilePath, callerMemberName, callerLineNumber), getOptions ?? (options => options));
        }

        public static Task Error(this ILogEntryAsync entry)
        {
            return entry.As(LogLevel.Error);
        }

        public static void Error(this ILogEntrySync entry)
        {
            entry.As(LogLevel.Error);
        }

        public static Task Warning(this ILogEntryAsync entry)
        {
            return entry.As(LogLevel.Warning);
        }

        public static void Warning(this ILogEntrySync entry)
        {
            entry.As(LogLevel.Warning);
        }

        public static Task Information(this ILogEntryAsync entry)
        {
            return entry.As(LogLevel.Information);
        }

        public static void Information(this ILogEntrySync entry)
        {
            entry.As(LogLevel.Information);
        }

        public static Task Debug(this ILogEntryAsync entry)
        {
            return entry.As(LogLevel.Debug);
        }

        public static void Debug(this ILogEntrySync entry)
        {
            entry.As(LogLevel.Debug);
        }

        public static Task Critical(this ILogEntryAsync entry)
        {
            return entry.As(LogLevel.Critical);
        }

        public static void Critical(this ILogEntrySync entry)
        {
            entry.As(LogLevel.Critical);
        }

        public static Task Trace(this ILogEntryAsync entry)
        {
            return entry.As(LogLevel.Trace);
        }

        public static void Trace(this ILogEntrySync entry)
        {
            entry.As(LogLevel.Trace);
        }
    }
}
