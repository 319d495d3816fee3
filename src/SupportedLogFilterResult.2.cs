namespace Lantenix.Common.Logging
{
    public class SupportedLogFilterResult : ILogFilterResult
    {
        public SupportedLogFilterResult(bool value)
        {
            Value = value;
        }

        public bool WasSupported { get; } = true;
        public bool Value { get; }
    }
}
