/*
 * Matchers get the entry's fields separately, with the target as a type argument.
 */
namespace Lantenix.Common.Logging
{
    public interface ILogMatcher
    {
        bool IsMatch<TTarget>(string category, string typeName, int lineNumber, LogLevel logLevel) where TTarget : ILogTarget;
    }
}
