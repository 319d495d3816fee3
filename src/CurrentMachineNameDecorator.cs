/*
 * Wraps another log so every entry it returns also carries a machine name factory, forwarding all
 * arguments unchanged.
 */
using System;

namespace Lantenix.Common.Logging
{
	public class CurrentMachineNameDecorator : ILog
	{
		private readonly ILog _logImplementation;

		public CurrentMachineNameDecorator(ILog logImplementation) => _logImplementation = logImplementation;

		public ILogEntryAsync This(
			Func<string> message,
			string callerFilePath = "«unknown»",
			string callerMemberName = "«unknown»",
			int callerLineNumber = -1)
		{
			// The method group is passed, not its value, so Environment.MachineName is read only
			// when the entry's MachineName is first read.
			return _logImplementation
				.This(message, callerFilePath, callerMemberName, callerLineNumber)
				.WithMachineName(GetCurrentMachineName);
		}

		private string GetCurrentMachineName()
		{
			return Environment.MachineName;
		}

		public ILogEntrySync ThisSync(
			Func<string> message,
			string callerFilePath = "«unknown»",
			string callerMemberName = "«unknown»",
			int callerLineNumber = -1)
		{
			return _logImplementation
				.ThisSync(message, callerFilePath, callerMemberName, callerLineNumber)
				.WithMachineName(GetCurrentMachineName);
		}
	}
}
