using Lantenix.Common.ExtensionMethods;
using System;
using System.Collections.Immutable;
using System.Linq;
using System.Text.RegularExpressions;

namespace Lantenix.Common.Logging
{
    public class RegularExpressionLogMatcher : ILogMatcher
    {
        public RegularExpressionLogMatcher(
            string logger,
            LogLevel? min = default,
            LogLevel? max = default,
            params Type[] targets)
        {
            Logger = new Regex(logger);
            Min = min ?? max ?? LogLevel.Error;
            Max = max.GetValueOrDefault();
            Targets = targets.ToImmutableArray();
        }

        public Regex Logger { get; }
        public LogLevel Min { get; }
        public LogLevel Max { get; }
        public IImmutableList<Type> Targets { get; }

        public bool IsMatch<TTarget>(string category, string typeName, int lineNumber, LogLevel logLevel)
            where TTarget : ILogTarget
        {
            return Logger.IsMatch($"{category}.{typeName}@{lineNumber}")
                && logLevel >= Max
                && logLevel <= Min
                && (!Targets.Any() || Targets.Contains(typeof(TTarget)));
        }

        public override string ToString()
        {
            var targets = Targets.Any()
                ? Targets.Select(type => type.GetFriendlyName()).Join(", ")
                : "«all»";
            return $"{Logger} {Min}->{Max} for {targets}";
        }
    }
}
