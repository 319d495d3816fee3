/*
 * Result of a rule that did not match; reading Value throws, so check WasSupported first.
 */
using System;

namespace Lantenix.Common.Logging
{
	public class NotSupportedLogFilterResult : ILogFilterResult
	{
		public bool WasSupported { get; } = false;

		public bool Value => throw new InvalidOperationException("Results with 'WasSupported = false' dont have values");
	}
}
