/*
 * Shared result instances for filter rules; GetShouldLog maps a verdict to one of the two
 * supported results, so no result is allocated per check.
 */
namespace Lantenix.Common.Logging
{
	public static class LogFilterResults
	{
		public static ILogFilterResult NotSupported = new NotSupportedLogFilterResult();
		public static ILogFilterResult ShouldLog = new SupportedLogFilterResult(true);
		public static ILogFilterResult ShouldNotLog = new SupportedLogFilterResult(false);

		public static ILogFilterResult GetShouldLog(bool value)
		{
			return value
				? ShouldLog
				: ShouldNotLog;
		}
	}
}
