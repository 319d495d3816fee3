using System;

namespace Lantenix.Common.Logging
{
    public class LogEntryFactories
    {
        private LogEntryFactories(
            Func<string> messageFactory,
            Func<string> correlationIdFactory,
            Func<string> applicationNameFactory,
            Func<string> machineNameFactory)
        {
            MessageFactory = messageFactory;
            CorrelationIdFactory = correlationIdFactory;
            ApplicationNameFactory = applicationNameFactory;
            MachineNameFactory = machineNameFactory;
        }

        public Func<string> MessageFactory { get; }
        public Func<string> CorrelationIdFactory { get; }
        public Func<string> ApplicationNameFactory { get; }
        public Func<string> MachineNameFactory { get; }

        public LogEntryFactories WithMessageFactory(Func<string> factory)
        {
            return new LogEntryFactories(factory, CorrelationIdFactory, ApplicationNameFactory, MachineNameFactory);
        }

        public LogEntryFactories WithCorrelationIdFactory(Func<string> factory)
        {
            return new LogEntryFactories(MessageFactory, factory, ApplicationNameFactory, MachineNameFactory);
        }

        public LogEntryFactories WithApplicationNameFactory(Func<string> factory)
        {
            return new LogEntryFactories(MessageFactory, CorrelationIdFactory, factory, MachineNameFactory);
        }

        public LogEntryFactories WithMachineNameFactory(Func<string> factory)
        {
            return new LogEntryFactories(MessageFactory, CorrelationIdFactory, ApplicationNameFactory, factory);

        }

        public static LogEntryFactories Empty { get; } =
            new LogEntryFactories(
                () => string.Empty,
                () => string.Empty,
                () => string.Empty,
                () => string.Empty);
    }
}
