/*
 * Assembles the standard chain: application name decorator, then machine name decorator, then the
 * basic builder that binds the targets; both methods only forward to it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Lantenix.Common.Logging
{
	public partial class DefaultLog : ILog
	{
		private readonly ILog _instance;

		public DefaultLog(IEnumerable<ILogTarget> logTargets, string? applicationName)
		{
			// A null applicationName falls back to the current process name, looked up only when
			// an entry's ApplicationName is read.
			_instance = new WithApplicationNameDecorator(
				() => applicationName ?? Process.GetCurrentProcess().ProcessName,
				new CurrentMachineNameDecorator(
					new BasicLogBuilder(logTargets)));
		}

		public ILogEntryAsync This(Func<string> message, string callerFilePath, string callerMemberName, int callerLineNumber = -1)
		{
			return _instance.This(message, callerFilePath, callerMemberName, callerLineNumber);
		}

		public ILogEntrySync ThisSync(Func<string> message, string callerFilePath, string callerMemberName, int callerLineNumber = -1)
		{
			return _instance.ThisSync(message, callerFilePath, callerMemberName, callerLineNumber);
		}
	}
}
