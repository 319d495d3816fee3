/*
 * Rules receive the target as a type argument, not an instance.
 */
namespace Lantenix.Common.Logging
{
    public interface ILogFilterRule
    {
        ILogFilterResult ShouldLog<TTarget>(LogEntry entry) where TTarget : ILogTarget;
    }
}
