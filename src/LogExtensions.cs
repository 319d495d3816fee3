/*
 * Scopes a log to a type by wrapping it in WithTypeNameDecorator. The object overload uses the
 * runtime type and throws on a null subject.
 */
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
