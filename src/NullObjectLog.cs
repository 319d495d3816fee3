/*
 * Provides a log that accepts the full fluent call chain but records nothing. Both methods return
 * a fresh entry whose builder methods return that same entry and whose sending methods do nothing,
 * so code can log without checking for a real log.
 */
using System;
using System.Threading.Tasks;

namespace Lantenix.Common.Logging
{
	public class NullObjectLog : ILog
	{
		/// <summary>
		/// Every member is implemented explicitly because ILogEntry&lt;ILogEntryAsync&gt; and
		/// ILogEntry&lt;ILogEntrySync&gt; declare the same method names with different return
		/// types, which one class can only hold as explicit implementations.
		/// </summary>
		private class NullObjectEntry : ILogEntryAsync, ILogEntrySync
		{
			ILogEntryAsync ILogEntry<ILogEntryAsync>.WithCallerType(Type? type)
			{
				return this;
			}

			ILogEntrySync ILogEntry<ILogEntrySync>.WithCorrelation(Func<string> correlationIdFactory)
			{
				return this;
			}

			ILogEntrySync ILogEntry<ILogEntrySync>.WithException(Exception exception)
			{
				return this;
			}

			ILogEntrySync ILogEntry<ILogEntrySync>.WithMachineName(Func<string> machineNameFactory)
			{
				return this;
			}

			ILogEntrySync ILogEntry<ILogEntrySync>.WithApplicationName(Func<string> applicationNameFactory)
			{
				return this;
			}

			ILogEntrySync ILogEntry<ILogEntrySync>.WithCategory(string categoryName)
			{
				return this;
			}

			ILogEntrySync ILogEntry<ILogEntrySync>.WithCallerInfo(string callerFilePath, string callerMemberName, int callerLineNumber)
			{
				return this;
			}

			ILogEntryAsync ILogEntry<ILogEntryAsync>.WithCallerInfo(string callerFilePath, string callerMemberName, int callerLineNumber)
			{
				return this;
			}

			ILogEntrySync ILogEntry<ILogEntrySync>.WithCallerType(Type? type)
			{
				return this;
			}

			ILogEntryAsync ILogEntry<ILogEntryAsync>.WithCorrelation(Func<string> correlationIdFactory)
			{
				return this;
			}

			ILogEntryAsync ILogEntry<ILogEntryAsync>.WithException(Exception exception)
			{
				return this;
			}

			ILogEntryAsync ILogEntry<ILogEntryAsync>.WithMachineName(Func<string> machineNameFactory)
			{
				return this;
			}

			ILogEntryAsync ILogEntry<ILogEntryAsync>.WithApplicationName(Func<string> applicationNameFactory)
			{
				return this;
			}

			ILogEntryAsync ILogEntry<ILogEntryAsync>.WithCategory(string categoryName)
			{
				return this;
			}

			/// <summary>
			/// The async As and Send return the already completed Task, so awaiting them finishes
			/// at once.
			/// </summary>
			Task ILogEntryAsync.As(LogLevel logLevel)
			{
				return Task.CompletedTask;
			}

			/// <summary>
			/// The sync Send and As are empty, so nothing reaches any target.
			/// </summary>
			void ILogEntrySync.Send()
			{

			}

			void ILogEntrySync.As(LogLevel logLevel)
			{
				
			}

			Task ILogEntryAsync.Send()
			{
				return Task.CompletedTask;
			}
		}

		/// <summary>
		/// The message factory and caller details are ignored, so the message is never built.
		/// </summary>
		public ILogEntryAsync This(
			Func<string> message,
			string callerFilePath = "«unknown»",
			string callerMemberName = "«unknown»",
			int callerLineNumber = -1)
		{
			return new NullObjectEntry();
		}

		public ILogEntrySync ThisSync(
			Func<string> message,
			string callerFilePath = "«unknown»",
			string callerMemberName = "«unknown»",
			int callerLineNumber = -1)
		{
			return new NullObjectEntry();
		}
	}
}
