/*
 * Holds where a log call came from: member name, file path, line and an optional type, each change
 * producing a new instance.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Lantenix.Common.ExtensionMethods;

namespace Lantenix.Common.Logging
{
	public class LogEntryCaller
	{
		private readonly Type _type;

		private LogEntryCaller(string memberName, string filePath, int lineNumber, Type type)
		{
			MemberName = memberName;
			FilePath = filePath;
			LineNumber = lineNumber;
			_type = type;
		}

		/// <summary>
		/// With no type set the name falls back to the file name without extension, so a path
		/// ending in Orders/Checkout.cs gives Checkout.
		/// </summary>
		public string? TypeName => _type?.GetFriendlyName() ?? Path.GetFileNameWithoutExtension(FilePath);
		public string MemberName { get; }
		public string FilePath { get; }
		public int LineNumber { get; }
		public string Namespace => _type?.Namespace ?? string.Empty;

		public LogEntryCaller WithCallerType(Type? type)
		{
			return new LogEntryCaller(MemberName, FilePath, LineNumber, type);
		}

		public LogEntryCaller WithCallerInfo(string callerMemberName, string callerFilePath, int callerLineNumber)
		{
			return new LogEntryCaller(callerMemberName, callerFilePath, callerLineNumber, _type);
		}

		/// <summary>
		/// The compiler fills the caller attributes at the call site, so calling ForCaller() with
		/// no arguments captures the calling member, file and line.
		/// </summary>
		public static LogEntryCaller ForCaller([CallerFilePath] string callerFilePath = "«unknown»",
			[CallerMemberName] string callerMemberName = "«unknown»",
			[CallerLineNumber] int callerLineNumber = -1)
		{
			return Empty.WithCallerInfo(callerMemberName, callerFilePath, callerLineNumber);
		}

		public static LogEntryCaller Empty { get; } = new LogEntryCaller(string.Empty, string.Empty, 0, null);
	}
}
