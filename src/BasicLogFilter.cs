/*
 * Creates a filter for a given target type with one allowing rule spanning Trace through Critical.
 */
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
