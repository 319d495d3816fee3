namespace Lantenix.Common.Logging
{
    public static class BasicLogFilter
    {
        public static BasicLogFilter<T> LogAll<T>() where T : ILogTarget
        {
            return new BasicLogFilter<T>(new[]
            {
                FilterRules.All(LogLevel.Trace, LogLevel.Critical, true)
            });
        }
    }
}
