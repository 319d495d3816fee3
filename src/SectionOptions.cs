/*
 * Holds the warning and error durations for a section. Instances are immutable, and only Empty or
 * the With methods create them.
 */
using System;

namespace Lantenix.Common.Logging
{
    public class SectionOptions
    {
        public static readonly SectionOptions Empty = new SectionOptions(TimeSpan.FromMilliseconds(100), TimeSpan.FromMilliseconds(500));

        private SectionOptions(TimeSpan warningThreshold, TimeSpan errorThreshold)
        {
            ErrorThreshold = errorThreshold;
            WarningThreshold = warningThreshold;
        }

        public TimeSpan WarningThreshold { get; }
        public TimeSpan ErrorThreshold { get; }

        /// <summary>
        /// Each With method keeps warning at or below error: from Empty, a 1 s warning also raises
        /// error to 1 s, and a 50 ms error lowers warning to 50 ms.
        /// </summary>
        public SectionOptions WithWarningThreshold(TimeSpan threshold)
        {
            return new SectionOptions(threshold, ErrorThreshold < threshold ? threshold : ErrorThreshold);
        }

        public SectionOptions WithErrorThreshold(TimeSpan threshold)
        {
            return new SectionOptions(WarningThreshold > threshold ? threshold : WarningThreshold, threshold);
        }
    }
}
