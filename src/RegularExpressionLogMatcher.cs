/*
 * Accepts an entry when the regular expression finds a match anywhere in the key
 * "category.typeName@lineNumber", the level lies in the range, and the target type is listed or no
 * targets were given.
 */
using System;
using System.Collections.Immutable;
using System.Linq;
using System.Text.RegularExpressions;
using Lantenix.Common.ExtensionMethods;

namespace Lantenix.Common.Logging
{
    public class RegularExpressionLogMatcher : ILogMatcher
    {
        public RegularExpressionLogMatcher(string logger, LogLevel? min = null, LogLevel? max = null, params Type[] targets)
        {
            Logger = new Regex(logger);
            // LogLevel counts down in severity, so Min is the least severe level kept and Max the
            // most severe. The defaults keep Critical and Error, and giving only max=Warning keeps
            // just Warning.
            Min = min ?? max ?? LogLevel.Error;
            Max = max ?? LogLevel.Critical;
            Targets = targets.ToImmutableArray();
        }

        public Regex Logger { get; }
        public LogLevel Min { get; }
        public LogLevel Max { get; }
        public IImmutableList<Type> Targets { get; }

        public bool IsMatch<TTarget>(string category, string typeName, int lineNumber, LogLevel logLevel) where TTarget : ILogTarget
        {
            return Logger.IsMatch($"{category}.{typeName}@{lineNumber}") &&
                   logLevel >= Max &&
                   logLevel <= Min &&
                   (!Targets.Any() || Targets.Contains(typeof(TTarget)));
        }

        public override string ToString() => $"{Logger} {Min}->{Max} for {(Targets.Any() ? Targets.Select(type => type.GetFriendlyName()).Join(", ") : "«all»")}";
    }
}
