/*
 * Wraps another log so each entry it returns carries the given application name factory; arguments
 * pass to the inner log unchanged.
 */
using System;

namespace Lantenix.Common.Logging
{
	public class WithApplicationNameDecorator : ILog
	{
		/// <summary>
		/// Stored as a factory and handed to every entry as is, so the name is computed only when
		/// an entry's ApplicationName is read, once per entry instance.
		/// </summary>
		private readonly Func<string> _applicationName;
		private readonly ILog _logImplementation;

		public WithApplicationNameDecorator(Func<string> applicationName, ILog logImplementation) =>
			(_applicationName, _logImplementation) = (applicationName, logImplementation);

		public ILogEntryAsync This(
			Func<string> message, 
			string callerFilePath = "«unknown»",
			string callerMemberName = "«unknown»", 
			int callerLineNumber = -1)
		{
			return _logImplementation
				.This(message, callerFilePath, callerMemberName, callerLineNumber)
				.WithApplicationName(_applicationName);
		}

		public ILogEntrySync ThisSync(Func<string> message, 
			string callerFilePath = "«unknown»", 
			string callerMemberName = "«unknown»", 
			int callerLineNumber = -1)
		{
			return _logImplementation
				.ThisSync(message, callerFilePath, callerMemberName, callerLineNumber)
				.WithApplicationName(_applicationName);
		}
	}
}
