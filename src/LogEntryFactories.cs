/*
 * Bundles the four string factories that LogEntry wraps in lazy values; nothing here calls them.
 * Each With method returns a new bundle with one factory replaced, so the shared Empty instance
 * never changes.
 */
using System;

namespace Lantenix.Common.Logging
{
	public class LogEntryFactories
	{
		/// <summary>
		/// Every factory returns an empty string, so an unset correlation id is left out by the
		/// formatters.
		/// </summary>
		public static LogEntryFactories Empty { get; } = new LogEntryFactories(() => string.Empty, () => string.Empty, () => string.Empty, () => string.Empty);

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

		/// <summary>
		/// Used by the builder for the message; the other three are set by the wrapper's
		/// WithCorrelation, WithMachineName and WithApplicationName.
		/// </summary>
		public LogEntryFactories WithMessageFactory(Func<string> factory) => new LogEntryFactories(factory, CorrelationIdFactory, ApplicationNameFactory, MachineNameFactory);
		public LogEntryFactories WithCorrelationIdFactory(Func<string> factory) => new LogEntryFactories(MessageFactory, factory, ApplicationNameFactory, MachineNameFactory);
		public LogEntryFactories WithApplicationNameFactory(Func<string> factory) => new LogEntryFactories(MessageFactory, CorrelationIdFactory, factory, MachineNameFactory);
		public LogEntryFactories WithMachineNameFactory(Func<string> factory) => new LogEntryFactories(MessageFactory, CorrelationIdFactory, ApplicationNameFactory, factory);
	}
}
