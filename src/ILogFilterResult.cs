/*
 * A rule's answer as two flags: WasSupported and Value.
 */
namespace Lantenix.Common.Logging
{
    public interface ILogFilterResult
    {
        bool WasSupported { get; }
        bool Value { get; }
    }
}
