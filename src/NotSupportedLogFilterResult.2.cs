using System;

namespace Lantenix.Common.Logging
{
    public class NotSupportedLogFilterResult : ILogFilterResult
    {
        public bool WasSupported { get; }

        public bool Value => throw new InvalidOperationException($"Results with '{nameof(WasSupported)} = false' dont have values");
    }
}
