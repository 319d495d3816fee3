/*
 * Through a ConsoleLogTarget whose output is redirected: timed sections, and one
 * formatted line for each entry the target's filter lets through.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace Lantenix.Common.Logging.Tests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so every test gets its own redirected console
	/// writer and log, and Dispose puts the console back after each one.
	/// </summary>
	public class ConsoleLogTargetTests : IDisposable
	{
		/// <summary>
		/// Read before the constructor calls SetOut, so this is the writer that was in place before
		/// the test and the one Dispose restores.
		/// </summary>
		private readonly TextWriter _original = Console.Out;
		private readonly StringWriter _output = new StringWriter();
		private readonly ILog _log;

		public ConsoleLogTargetTests()
		{
			// The redirect has to come before any entry is logged, since every assertion reads the
			// target's lines back out of _output.
			Console.SetOut(_output);
			// Two rules. The first lets every level from Trace to Critical through. The second,
			// being later, decides for entries in category "Quiet" at Debug or below and drops
			// them.
			_log = new DefaultLog(new[]
			{
				new ConsoleLogTarget(new HumanReadableLogFormatter(), new BasicLogFilter<ConsoleLogTarget>(new[]
				{
					FilterRules.All(LogLevel.Trace, LogLevel.Critical, true),
					FilterRules.SkipLower("Quiet", LogLevel.Debug)
				}))
			}, "Shop");
		}

		/// <summary>
		/// Console.Out is process-wide, so leaving the StringWriter in place would swallow output
		/// from later tests.
		/// </summary>
		public void Dispose() => Console.SetOut(_original);

		/// <summary>
		/// Sections send without waiting, so the lines are read once all have come; the lock is the
		/// one Console's synchronized writer takes.
		/// </summary>
		private string WaitForLines(int count)
		{
			// If SpinUntil times out after ten seconds, text keeps whatever had arrived by then,
			// and the asserts fail on that partial output.
			var text = string.Empty;
			SpinWait.SpinUntil(() =>
			{
				lock (Console.Out) text = _output.ToString();
				// Empty entries are removed so a trailing newline doesn't count as a line.
				// Reaching count only means at least that many lines are there.
				return text.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries).Length >= count;
			}, TimeSpan.FromSeconds(10));
			return text;
		}

		[Fact]
		public void SectionLogsStartLapsAndAnEndAtTheLevelOfItsThresholds()
		{
			// Lowering the error threshold to zero also lowers the warning threshold to zero, so
			// the end entry comes out at Error. Start and laps stay at Trace.
			using (var section = _log.Section(() => "Load file", o => o.WithErrorThreshold(TimeSpan.Zero)))
			{
				section.Lap(() => "one");
				section.Lap(() => "two");
			}
			// Warning zero and error one hour: the end entry is logged at Warning.
			using (_log.Section(() => "Slow", o => o.WithWarningThreshold(TimeSpan.Zero).WithErrorThreshold(TimeSpan.FromHours(1))))
			{
			}
			// Raising the warning threshold to one hour pulls the error threshold up to one hour
			// too, so the end entry stays at Trace.
			using (_log.Section(() => "Quick", o => o.WithWarningThreshold(TimeSpan.FromHours(1))))
			{
			}

			// Eight lines: start, two laps and end for "Load file" (4), then start and end for
			// "Slow" (2) and for "Quick" (2).
			var text = WaitForLines(8);
			// Clock time with an optional seven-digit fraction of a second.
			const string time = @"\d\d:\d\d:\d\d(\.\d{7})?";
			// Every level name is padded inside the brackets to twelve characters. For example,
			// "Trace" gets seven spaces and "Warning" gets five. The caller is printed as type,
			// member and @line.
			Assert.Matches($@"(?m)\[Trace {{7}}\] ConsoleLogTargetTests\.{nameof(SectionLogsStartLapsAndAnEndAtTheLevelOfItsThresholds)}@\d+ - Start section: Load file$", text);
			// The first lap shows only the total. Later laps also show the time since the previous
			// lap, as the next line expects.
			Assert.Matches($@"(?m)\[Trace {{7}}\] \S+ - Lap one: total: {time}: Load file$", text);
			Assert.Matches($@"(?m)\[Trace {{7}}\] \S+ - Lap two: {time} - total: {time}: Load file$", text);
			Assert.Matches($@"(?m)\[Error {{7}}\] \S+ - End of section\. {time} - total: {time}: Load file$", text);
			Assert.Matches($@"(?m)\[Warning {{5}}\] \S+ - End of section\. total: {time}: Slow$", text);
			Assert.Matches($@"(?m)\[Trace {{7}}\] \S+ - End of section\. total: {time}: Quick$", text);
		}

		[Fact]
		public void SectionOptionsKeepWarningAtOrBelowError()
		{
			// Defaults are 100 ms for warning and 500 ms for error. Raising warning to 1 s lifts
			// error to 1 s, and lowering error to 50 ms drops warning to 50 ms.
			var raised = SectionOptions.Empty.WithWarningThreshold(TimeSpan.FromSeconds(1));
			var lowered = SectionOptions.Empty.WithErrorThreshold(TimeSpan.FromMilliseconds(50));

			Assert.Equal((TimeSpan.FromMilliseconds(100), TimeSpan.FromMilliseconds(500)), (SectionOptions.Empty.WarningThreshold, SectionOptions.Empty.ErrorThreshold));
			Assert.Equal((TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(1)), (raised.WarningThreshold, raised.ErrorThreshold));
			Assert.Equal((TimeSpan.FromMilliseconds(50), TimeSpan.FromMilliseconds(50)), (lowered.WarningThreshold, lowered.ErrorThreshold));
		}

		[Fact]
		public async Task WritesOneLinePerEntryItsFilterLetsThrough()
		{
			await _log.This(() => "async").Information();
			_log.ThisSync(() => "sync").Debug();
			// Dropped by the "Quiet" rule, so only two lines are expected.
			await _log.This(() => "dropped").WithCategory("Quiet").Debug();

			const string caller = @"ConsoleLogTargetTests\." + nameof(WritesOneLinePerEntryItsFilterLetsThrough) + @"@\d+";
			// No WaitForLines here: the awaited call and the sync call have written their lines
			// before the assertion reads _output.
			Assert.Collection(_output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries),
				line => Assert.Matches($@"^\d{{4}}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{{7}} \[Information \] {caller} - async$", line),
				line => Assert.Matches($@"\[Debug {{7}}\] {caller} - sync$", line));
		}
	}
}
