/*
 * A caller's part: logs each command-line argument, a Debug entry, a caught exception and a timed
 * section to the console and, through a ConsoleTraceListener, to System.Diagnostics.Trace.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace Lantenix.Common.Logging.Example
{
	public class Program
	{
		public static async Task Main(string[] args)
		{
			Trace.Listeners.Add(new ConsoleTraceListener());
			ILog log = new DefaultLog(new ILogTarget[]
			{
				new ConsoleLogTarget(new HumanReadableLogFormatter(), new BasicLogFilter<ConsoleLogTarget>(new[]
				{
					FilterRules.All(LogLevel.Trace, LogLevel.Critical, true),
					FilterRules.SkipLower(string.Empty, LogLevel.Debug)
				})),
				new ImmediateTraceLogTarget(new AlignedHumanReadableLogFormatter(), BasicLogFilter.LogAll<ImmediateTraceLogTarget>())
			}, "Example");
			var programLog = log.For<Program>();

			foreach (var argument in args)
				await programLog.This(() => argument).Information();
			await programLog.This(() => $"{args.Length} argument(s) logged").Debug();

			try
			{
				throw new InvalidOperationException("No stock left");
			}
			catch (InvalidOperationException exception)
			{
				await programLog.This(() => "Order could not be shipped").WithException(exception).Error();
			}

			// Section entries are sent without being awaited. Under a warning threshold of one
			// second they stay at Trace, which the console target skips and the trace target writes
			// at once, so none is left unwritten when the program ends.
			using (var section = programLog.Section(() => "Ship orders", options => options.WithWarningThreshold(TimeSpan.FromSeconds(1))))
			{
				section.Lap(() => "packed");
			}
		}
	}
}
