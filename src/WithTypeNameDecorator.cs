/*
 * Wraps another log so each entry carries a caller type and a category taken from that type's
 * namespace.
 */
using System;

namespace Lantenix.Common.Logging
{
	public class WithTypeNameDecorator : ILog
	{
		private readonly Type? _type;
		private readonly ILog _logImplementation;

		public WithTypeNameDecorator(ILog logImplementation, Type? type)
		{
			_logImplementation = logImplementation;
			_type = type;
		}

		public ILogEntryAsync This(
			Func<string> message,
			string callerFilePath = "«unknown»",
			string callerMemberName = "«unknown»",
			int callerLineNumber = -1)
		{
			// For a type Shop.Orders.Checkout the category becomes Shop.Orders; a null type gives
			// an empty category and leaves the caller's TypeName to fall back to the file name.
			return _logImplementation
				.This(message, callerFilePath, callerMemberName, callerLineNumber)
				.WithCategory(_type?.Namespace ?? string.Empty)
				.WithCallerType(_type);
		}

		public ILogEntrySync ThisSync(
			Func<string> message,
			string callerFilePath = "«unknown»",
			string callerMemberName = "«unknown»",
			int callerLineNumber = -1)
		{
			return _logImplementation
				.ThisSync(message, callerFilePath, callerMemberName, callerLineNumber)
				.WithCategory(_type?.Namespace ?? string.Empty)
				.WithCallerType(_type);
		}
	}
}
