/*
 * Times a block from construction to Dispose through a factory that turns a message into a log
 * entry. It logs a Trace entry at the start and one for each Lap, then a final entry whose level
 * depends on the elapsed time.
 */
using System;

namespace Lantenix.Common.Logging
{
    public class Section : IDisposable
    {
        private readonly Func<Func<string>, ILogEntryAsync> _logPassForLocation;
        private readonly Func<SectionOptions, SectionOptions> _getOptions;
        private readonly DateTimeOffset _start = DateTimeOffset.Now;
        private DateTimeOffset? _lap;

        public Section(Func<Func<string>, ILogEntryAsync> logPassForLocation, Func<SectionOptions, SectionOptions> getOptions)
        {
            _logPassForLocation = logPassForLocation;
            _getOptions = getOptions;
            logPassForLocation(() => "Start section").Trace();
        }

        public void Lap(Func<string> lapDescription)
        {
            // The summary is built before _lap is set, so the first lap reports only the total and
            // later laps also give the time since the previous lap.
            var summary = GetSummary();
            _logPassForLocation(() => "Lap " + lapDescription() + ": " + summary).Trace();
            _lap = DateTimeOffset.Now;
        }

        public void Dispose()
        {
            var entry = _logPassForLocation(() => "End of section. " + GetSummary());
            var options = _getOptions(SectionOptions.Empty);
            var elapsed = DateTimeOffset.Now - _start;
            // The thresholds compare strictly: with the defaults, 300 ms gives Warning, 600 ms
            // gives Error, and exactly 100 ms stays at Trace.
            if (options.ErrorThreshold < elapsed)
                entry.Error();
            else if (options.WarningThreshold < elapsed)
                entry.Warning();
            else
                entry.Trace();
        }

        private string GetSummary()
        {
            var end = DateTimeOffset.Now;
            var total = end - _start;
            var lap = _lap.HasValue ? $"{end - _lap:c} - " : string.Empty;
            return $"{lap}total: {total:c}";
        }
    }
}
