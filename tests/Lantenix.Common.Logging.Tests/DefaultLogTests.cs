/*
 * Entries through the standard chain, finished at a level, and shaped before sending.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xunit;

namespace Lantenix.Common.Logging.Tests
{
	public class DefaultLogTests
	{
		private readonly RecordingTarget _first = new RecordingTarget();
		private readonly RecordingTarget _second = new RecordingTarget();

		/// <summary>
		/// CallerLineNumber fills in the caller's own line, so Line() + 1 is the line just below
		/// the call.
		/// </summary>
		internal static int Line([CallerLineNumber] int line = 0) => line;

		[Fact]
		public async Task AsyncAndSyncEntriesReachEveryTargetWithTheirDetails()
		{
			// Each test gets fresh RecordingTargets, because xUnit creates a new class instance
			// per test.
			ILog log = new DefaultLog(new[] { _first, _second }, "Shop");
			var before = DateTimeOffset.UtcNow;
			// The async entry sits on the next line, and the sync entry on the line after that,
			// hence line and line + 1 below.
			var line = Line() + 1;
			await log.This(() => "async").Information();
			log.ThisSync(() => "sync").Warning();
			var after = DateTimeOffset.UtcNow;

			foreach (var target in new[] { _first, _second })
			{
				Assert.Equal(new[] { "async", "sync" }, target.Entries.Select(e => e.Message));
				Assert.Equal(new[] { LogLevel.Information, LogLevel.Warning }, target.Entries.Select(e => e.LogLevel));
				Assert.Equal(new[] { line, line + 1 }, target.Entries.Select(e => e.Caller.LineNumber));
				Assert.All(target.Entries, entry =>
				{
					Assert.Equal(nameof(AsyncAndSyncEntriesReachEveryTargetWithTheirDetails), entry.Caller.MemberName);
					Assert.EndsWith("DefaultLogTests.cs", entry.Caller.FilePath);
					// Created is stamped in UTC (offset zero) and must fall between the two clock
					// readings taken around the calls.
					Assert.Equal(TimeSpan.Zero, entry.Created.Offset);
					Assert.InRange(entry.Created, before, after);
					Assert.Equal(Environment.MachineName, entry.MachineName);
					Assert.Equal("Shop", entry.ApplicationName);
				});
			}
		}

		[Fact]
		public void ApplicationNameFallsBackToProcessNameOrIsLeftOut()
		{
			new DefaultLog(new[] { _first }, null).ThisSync(() => "m", "f", "m", 1).Send();
			new DefaultLog(new[] { _second }).ThisSync(() => "m", "f", "m", 1).Send();

			// A null application name falls back to the process name.
			Assert.Equal(Process.GetCurrentProcess().ProcessName, _first.Entries.Single().ApplicationName);
			// The constructor without a name builds the chain with only the machine name
			// decorator, so ApplicationName stays empty while MachineName is still set.
			Assert.Equal(string.Empty, _second.Entries.Single().ApplicationName);
			Assert.Equal(Environment.MachineName, _second.Entries.Single().MachineName);
		}

		[Fact]
		public async Task EachFinisherSendsAtItsLevel()
		{
			ILog log = new DefaultLog(new[] { _first }, "Shop");
			await log.This(() => "m").Critical();
			await log.This(() => "m").Error();
			await log.This(() => "m").Warning();
			await log.This(() => "m").Information();
			await log.This(() => "m").Debug();
			await log.This(() => "m").Trace();
			await log.This(() => "m").As(LogLevel.Warning);
			await log.This(() => "m").Send();
			log.ThisSync(() => "m").Critical();
			log.ThisSync(() => "m").Error();
			log.ThisSync(() => "m").Warning();
			log.ThisSync(() => "m").Information();
			log.ThisSync(() => "m").Debug();
			log.ThisSync(() => "m").Trace();
			log.ThisSync(() => "m").As(LogLevel.Error);
			log.ThisSync(() => "m").Send();

			var levels = new[] { LogLevel.Critical, LogLevel.Error, LogLevel.Warning, LogLevel.Information, LogLevel.Debug, LogLevel.Trace };
			// Six named levels, then Warning from As and Trace from Send. The sync side repeats
			// this with Error from As, showing that Send with no level gives Trace.
			Assert.Equal(levels.Append(LogLevel.Warning).Append(LogLevel.Trace).Concat(levels).Append(LogLevel.Error).Append(LogLevel.Trace),
				_first.Entries.Select(e => e.LogLevel));
		}

		/// <summary>
		/// One shared instance, so other tests can compare the exception by reference.
		/// </summary>
		internal static readonly Exception Boom = new InvalidOperationException("boom");

		/// <summary>
		/// Generic over the entry type so the same chain shapes both async and sync entries and
		/// returns a type that still has finishers.
		/// </summary>
		internal static T Shape<T>(ILogEntry<T> entry) where T : ILogEntry<T> => entry
			.WithCorrelation(() => "c-1")
			.WithException(Boom)
			.WithCategory("Orders")
			.WithCallerType(typeof(Uri))
			.WithCallerInfo("/src/Checkout.cs", "Pay", 7)
			.WithMachineName(() => "box")
			.WithApplicationName(() => "Till");

		[Fact]
		public async Task ShapingGivesANewEntryAndLeavesTheFirstAsItWas()
		{
			ILog log = new DefaultLog(new[] { _first }, "Shop");
			// Shaping returns new entries. Sending the unshaped entry and syncEntry afterwards
			// must show none of the shaped values.
			var entry = log.This(() => "m");
			var syncEntry = log.ThisSync(() => "m");
			await Shape(entry).Information();
			Shape(syncEntry).Information();
			await entry.Information();
			syncEntry.Information();

			Assert.All(_first.Entries.Take(2), shaped => Assert.Equal(
				("c-1", Boom, "Orders", "Uri", "Pay", "/src/Checkout.cs", 7, "box", "Till"),
				(shaped.CorrelationId, shaped.Exception, shaped.Category, shaped.Caller.TypeName, shaped.Caller.MemberName,
					shaped.Caller.FilePath, shaped.Caller.LineNumber, shaped.MachineName, shaped.ApplicationName)));
			// The unshaped entries keep their defaults: empty correlation and category, no
			// exception, the calling class as type, the real machine name and "Shop".
			Assert.All(_first.Entries.Skip(2), first => Assert.Equal(
				(string.Empty, null, string.Empty, "DefaultLogTests", Environment.MachineName, "Shop"),
				(first.CorrelationId, first.Exception, first.Category, first.Caller.TypeName, first.MachineName, first.ApplicationName)));
		}
	}
}
