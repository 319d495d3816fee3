using Lantenix.Common.ExtensionMethods;
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace Lantenix.Common.Logging
{
    public class ImmediateTraceLogTarget : ILogTarget
    {
        private readonly ILogFormatter _logFormatter;
        private readonly ILogFilter<ImmediateTraceLogTarget> _logFilter;

        public ImmediateTraceLogTarget(
            ILogFormatter logFormatter,
            ILogFilter<ImmediateTraceLogTarget> logFilter)
        {
            _logFormatter = logFormatter;
            _logFilter = logFilter;
        }

        public Task Log(LogEntry entry)
        {
            return Task.CompletedTask.With(() => LogSync(entry));
        }

        public void LogSync(LogEntry entry)
        {
            if (!_logFilter.ShouldLog(entry))
            {
                return;
            }

            var formatted = _logFormatter.Format(entry);
            switch (entry.LogLevel)
            {
                case LogLevel.Critical:
                case LogLevel.Error:
                    Trace.TraceError(formatted);
                    break;
                case LogLevel.Warning:
                    Trace.TraceWarning(formatted);
                    break;
                case LogLevel.Information:
                case LogLevel.Debug:
                case LogLevel.Trace:
                    Trace.TraceInformation(formatted);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
