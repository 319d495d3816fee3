/*
 * Contravariant TFor lets a filter for a base target serve derived targets.
 */
namespace Lantenix.Common.Logging
{
    public interface ILogFilter<in TFor> where TFor : ILogTarget
    {
        bool ShouldLog(LogEntry logEntry);
    }
}
