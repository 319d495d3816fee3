/*
 * Decides for one target type whether an entry is logged by consulting rules in reverse order.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;

namespace Lantenix.Common.Logging
{
	public class BasicLogFilter<TFor> : ILogFilter<TFor>
		where TFor : ILogTarget
	{
		private readonly IImmutableList<ILogFilterRule> _filters;

		public BasicLogFilter(IReadOnlyCollection<ILogFilterRule> filters)
		{
			_filters = filters
				.Reverse()
				.ToImmutableArray();
		}

		/// <summary>
		/// The first matching rule decides, so later rules override earlier ones; when none
		/// matches, the entry is dropped.
		/// </summary>
		public bool ShouldLog(LogEntry logEntry) => _filters
			.Select(rule => rule.ShouldLog<TFor>(logEntry))
			.FirstOrDefault(result => result.WasSupported)?.Value ?? false;
	}
}
