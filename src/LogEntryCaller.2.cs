using Lantenix.Common.ExtensionMethods;
using System;
using System.IO;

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

        public string TypeName => _type?.GetFriendlyName() ??
                                  Path.GetFileNameWithoutExtension(FilePath);

        public string MemberName { get; }
        public string FilePath { get; }
        public int LineNumber { get; }
        public string Namespace => _type?.Namespace ?? string.Empty;
        
        public LogEntryCaller WithCallerType(Type type)
        {
            return new LogEntryCaller(MemberName, FilePath, LineNumber, type);
        }

        public LogEntryCaller WithCallerInfo(string callerMemberName, string callerFilePath, int callerLineNumber)
        {
            return new LogEntryCaller(callerMemberName, callerFilePath, callerLineNumber, _type);
        }

        public static LogEntryCaller Empty { get; } = new LogEntryCaller(string.Empty, string.Empty, 0, null);
    }
}
