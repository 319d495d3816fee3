namespace Lantenix.Common.Logging
{
    public static class LogFilterResults
    {
        public static ILogFilterResult GetShouldLog(bool value)
        {
            return value ? ShouldLog : ShouldNotLog;
        }

        public static ILogFilterResult NotSupported = new NotSupportedLogFilterResult();
        public static ILogFilterResult ShouldLog = new SupportedLogFilterResult(true);
        public static ILogFilterResult ShouldNotLog = new SupportedLogFilterResult(false);
    }
}
