using System;
using System.Threading.Tasks;

namespace Lantenix.Common.Logging
{
    public class ConsoleLogTarget : ILogTarget
    {
        private readonly ILogFormatter _logFormatter;
        private readonly ILogFilter<ConsoleLogTarget> _logFilter;

        public ConsoleLogTarget(
            ILogFormatter logFormatter,
            ILogFilter<ConsoleLogTarget> logFilter)
        {
            _logFormatter = logFormatter;
            _logFilter = logFilter;
        }

        public Task Log(LogEntry entry)
        {
            return Task.Factory.StartNew(
                () => LogSync(entry),
                TaskCreationOptions.PreferFairness | TaskCreationOptions.DenyChildAttach);
        }

        public void LogSync(LogEntry entry)
        {
            if (!_logFilter.ShouldLog(entry))
            {
                return;
            }

            Console.WriteLine(_logFormatter.Format(entry));
        }
    }
}
