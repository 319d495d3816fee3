/*
 * One line per entry, plain and with aligned columns.
 */
using System;
using Xunit;

namespace Lantenix.Common.Logging.Tests
{
	public class FormatterTests
	{
		/// <summary>
		/// 1234567 ticks fill all seven fraction digits of the time.
		/// </summary>
		private static readonly DateTimeOffset Created = new DateTimeOffset(2026, 3, 4, 5, 6, 7, TimeSpan.Zero).AddTicks(1234567);
		/// <summary>
		/// Formatters print local time, so the expected text is converted the same way and passes
		/// in any time zone.
		/// </summary>
		private static readonly string Time = Created.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss.fffffff");
		/// <summary>
		/// The exception is appended on a new line as its ToString text.
		/// </summary>
		private static readonly string Boom = Environment.NewLine + DefaultLogTests.Boom;

		private static LogEntry Entry(string correlationId, string category, Exception exception) => LogEntry.Empty
			.WithFactories(factories => factories.WithMessageFactory(() => "Paid").WithCorrelationIdFactory(() => correlationId))
			.WithCaller(LogEntryCaller.Empty.WithCallerInfo("Pay", "/src/Checkout.cs", 12))
			.WithLogLevel(LogLevel.Warning)
			.WithCreated(Created)
			.WithCategory(category)
			.WithException(exception);

		[Fact]
		public void HumanReadableLineWithAndWithoutItsOptionalParts()
		{
			var formatter = new HumanReadableLogFormatter();

			// The correlation id goes in parentheses right after the level bracket, and the
			// category is followed by " - " before the TypeName.Member@Line caller.
			Assert.Equal($"{Time} [Warning     ](c-1) Shop - Checkout.Pay@12 - Paid{Boom}", formatter.Format(Entry("c-1", "Shop", DefaultLogTests.Boom)));
			// Whitespace-only correlation id and category are left out along with their
			// separators.
			Assert.Equal($"{Time} [Warning     ] Checkout.Pay@12 - Paid", formatter.Format(Entry(" ", " ", null)));
		}

		[Fact]
		public void AlignedLinePadsCategoryAndCallerToMultiplesOfTen()
		{
			var formatter = new AlignedHumanReadableLogFormatter();

			// The category and caller columns are padded with spaces to multiples of ten
			// characters, so lines with short values line up.
			Assert.Equal($"{Time} [Warning     ](c-1) Shop      -  Checkout.Pay@12     - Paid{Boom}", formatter.Format(Entry("c-1", "Shop", DefaultLogTests.Boom)));
			// An empty category drops its column entirely, while the caller is still padded.
			Assert.Equal($"{Time} [Warning     ] Checkout.Pay@12     - Paid", formatter.Format(Entry(string.Empty, string.Empty, null)));
		}
	}
}
