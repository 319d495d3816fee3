/*
 * Per-target filters, their rules and matchers, and how a rule describes itself.
 */
using Xunit;

namespace Lantenix.Common.Logging.Tests
{
	public class FilterTests
	{
		private static LogEntry Entry(string category, LogLevel level) => LogEntry.Empty
			.WithCategory(category)
			.WithLogLevel(level)
			.WithCaller(LogEntryCaller.Empty.WithCallerInfo("Pay", "/src/Checkout.cs", 12));

		[Fact]
		public void LastMatchingRuleDecidesAndAnEntryNoRuleMatchesIsDropped()
		{
			// Shop Debug matches both rules and the later skip rule wins. Shop Information and
			// Billing Trace match only the first rule and pass. In billingOnly, Shop Critical
			// matches no rule and is dropped.
			var filter = new BasicLogFilter<ConsoleLogTarget>(new[]
			{
				FilterRules.All(LogLevel.Trace, LogLevel.Critical, true),
				FilterRules.SkipLower("Shop", LogLevel.Debug)
			});
			var billingOnly = new BasicLogFilter<ConsoleLogTarget>(new[] { FilterRules.Wildcard("Billing", LogLevel.Trace, LogLevel.Critical, true) });

			Assert.False(filter.ShouldLog(Entry("Shop", LogLevel.Debug)));
			Assert.True(filter.ShouldLog(Entry("Shop", LogLevel.Information)));
			Assert.True(filter.ShouldLog(Entry("Billing", LogLevel.Trace)));
			Assert.False(billingOnly.ShouldLog(Entry("Shop", LogLevel.Critical)));
			Assert.True(BasicLogFilter.LogAll<ConsoleLogTarget>().ShouldLog(Entry("Shop", LogLevel.Trace)));
		}

		[Fact]
		public void RuleNamingATargetTypeAppliesToThatTargetAlone()
		{
			// The rule names ImmediateTraceLogTarget, so for a ConsoleLogTarget filter no rule
			// matches and the entry is dropped.
			var rules = new[] { FilterRules.All(LogLevel.Trace, LogLevel.Critical, true, typeof(ImmediateTraceLogTarget)) };

			Assert.True(new BasicLogFilter<ImmediateTraceLogTarget>(rules).ShouldLog(Entry("Shop", LogLevel.Error)));
			Assert.False(new BasicLogFilter<ConsoleLogTarget>(rules).ShouldLog(Entry("Shop", LogLevel.Error)));
		}

		[Fact]
		public void WildcardTakesStarAndQuestionMarkAndKeepsDotsLiteral()
		{
			// The cases below hold for text of the form Shop.Checkout@12 matched from its start:
			// "*" spans any run, "?" exactly one character, and "." only a dot.
			bool IsMatch(string pattern, string category) =>
				new WildcardLogMatcher(pattern, LogLevel.Trace, LogLevel.Critical).IsMatch<ConsoleLogTarget>(category, "Checkout", 12, LogLevel.Error);

			Assert.True(IsMatch("Shop.*@12", "Shop"));
			Assert.False(IsMatch("Shop.*", "ShopX"));
			Assert.True(IsMatch("S?op.Checkout", "Shop"));
			Assert.False(IsMatch("S?op.Checkout", "Shaaop"));
		}

		[Fact]
		public void RegularExpressionLevelsDefaultToCriticalAndErrorOrToMaxAlone()
		{
			// With no levels given the range is Error to Critical. With only max given the range
			// is that one level, so Warning passes but neither Error nor Information does.
			var defaults = new RegularExpressionLogMatcher("^Shop\\.");
			var warningOnly = new RegularExpressionLogMatcher("^Shop\\.", max: LogLevel.Warning);

			Assert.True(defaults.IsMatch<ConsoleLogTarget>("Shop", "Checkout", 12, LogLevel.Critical));
			Assert.True(defaults.IsMatch<ConsoleLogTarget>("Shop", "Checkout", 12, LogLevel.Error));
			Assert.False(defaults.IsMatch<ConsoleLogTarget>("Shop", "Checkout", 12, LogLevel.Warning));
			// The pattern is anchored with ^, so a category that merely contains Shop does not
			// match.
			Assert.False(defaults.IsMatch<ConsoleLogTarget>("MyShop", "Checkout", 12, LogLevel.Error));
			Assert.True(warningOnly.IsMatch<ConsoleLogTarget>("Shop", "Checkout", 12, LogLevel.Warning));
			Assert.False(warningOnly.IsMatch<ConsoleLogTarget>("Shop", "Checkout", 12, LogLevel.Error));
			Assert.False(warningOnly.IsMatch<ConsoleLogTarget>("Shop", "Checkout", 12, LogLevel.Information));
		}

		[Fact]
		public void RuleDescribesItselfWithItsTargetTypes()
		{
			// Shows ✔ for a rule that logs and ❌ for one that drops, then the pattern, the
			// min->max range, and the target type names joined by commas, or «all» when none are
			// named.
			Assert.Equal("✔ Shop Trace->Critical for ConsoleLogTarget, ImmediateTraceLogTarget",
				FilterRules.RegularExpression("Shop", LogLevel.Trace, LogLevel.Critical, true, typeof(ConsoleLogTarget), typeof(ImmediateTraceLogTarget)).ToString());
			Assert.Equal("❌ Shop Trace->Critical for «all»", FilterRules.RegularExpression("Shop", LogLevel.Trace, LogLevel.Critical, false).ToString());
		}
	}
}
