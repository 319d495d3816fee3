/*
 * Result of a matching rule, carrying whether the entry should be logged.
 */
namespace Lantenix.Common.Logging
{
	public class SupportedLogFilterResult : ILogFilterResult
	{
		public bool WasSupported { get; } = true;

		public SupportedLogFilterResult(bool value) => Value = value;

		public bool Value { get; }
	}
}
