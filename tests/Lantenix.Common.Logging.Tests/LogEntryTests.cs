/*
 * Entries built by hand, their lazily read factories, and the captured caller.
 */
using System;
using Xunit;

namespace Lantenix.Common.Logging.Tests
{
	public class LogEntryTests
	{
		[Fact]
		public void BuiltEntryReadsEachFactoryOnceWhenFirstAskedAndLeavesEmptyAsItWas()
		{
			// Counts runs of the message factory. Reading Message twice and getting "Paid 1" both
			// times shows it runs once, then its result is kept.
			var runs = 0;
			var created = DateTimeOffset.UtcNow;
			var entry = LogEntry.Empty
				.WithFactories(LogEntry.Empty.GetFactories()
					.WithMessageFactory(() => "Paid " + ++runs)
					.WithCorrelationIdFactory(() => "c-1")
					.WithApplicationNameFactory(() => "Till")
					.WithMachineNameFactory(() => "box"))
				.WithCaller(caller => caller.WithCallerInfo("Pay", "/src/Checkout.cs", 12))
				.WithLogLevel(LogLevel.Error)
				.WithCreated(created)
				.WithException(DefaultLogTests.Boom)
				.WithCategory("Shop");

			// No factory has run before the first property read.
			Assert.Equal(0, runs);
			Assert.Equal(("Paid 1", "Paid 1", "c-1", "Till", "box", "Checkout", LogLevel.Error, created, DefaultLogTests.Boom, "Shop"),
				(entry.Message, entry.Message, entry.CorrelationId, entry.ApplicationName, entry.MachineName, entry.Caller.TypeName,
					entry.LogLevel, entry.Created, entry.Exception, entry.Category));
			// Empty is unchanged by the With calls above: blank strings, Trace level, default time
			// and no exception.
			Assert.Equal(("", "", "", LogLevel.Trace, default(DateTimeOffset), null, ""),
				(LogEntry.Empty.Message, LogEntry.Empty.CorrelationId, LogEntry.Empty.Caller.MemberName, LogEntry.Empty.LogLevel,
					LogEntry.Empty.Created, LogEntry.Empty.Exception, LogEntry.Empty.Category));
		}

		[Fact]
		public void ThrowingFactoryReadsAsTextAndAResultThatWasNotSupportedHasNoValue()
		{
			// A throwing factory turns into text naming the property and the exception instead of
			// throwing when read.
			var entry = LogEntry.Empty.WithFactories(factories => factories.WithMessageFactory(() => throw new FormatException("bad")));

			Assert.StartsWith("Couldn't get Message due to exception: System.FormatException: bad", entry.Message);
			// A result marked NotSupported has no value, and reading it throws.
			Assert.Throws<InvalidOperationException>(() => LogFilterResults.NotSupported.Value);
		}

		[Fact]
		public void ForCallerCapturesTheCallingMemberFileAndLine()
		{
			// Both calls sit on one line inside the tuple, so their line numbers must be equal.
			var (caller, line) = (LogEntryCaller.ForCaller(), DefaultLogTests.Line());

			Assert.Equal((nameof(ForCallerCapturesTheCallingMemberFileAndLine), line, "LogEntryTests"), (caller.MemberName, caller.LineNumber, caller.TypeName));
		}
	}
}
