using System;

namespace Lantenix.Common.Logging
{
    public static class LogExtensions
    {
        public static ILog For(this ILog log, object subject)
        {
            return log.For(subject.GetType());
        }

        public static ILog For<T>(this ILog log)
        {
            return log.For(typeof(T));
        }

        public static ILog For(this ILog log, Type type)
        {
            return new WithTypeNameDecorator(log, type);
        }
    }
}
