/*
 * A log that takes the whole chain, never builds the message and sends nothing.
 */
using Xunit;

namespace Lantenix.Common.Logging.Tests
{
	public class NullObjectLogTests
	{
		[Fact]
		public void TakesTheWholeChainWithoutBuildingTheMessage()
		{
			ILog log = new NullObjectLog();
			var built = false;
			string Message() => (built = true).ToString();

			var entry = DefaultLogTests.Shape(log.This(Message));
			var sync = DefaultLogTests.Shape(log.ThisSync(Message));
			Assert.True(entry.Error().IsCompleted);
			Assert.True(entry.Send().IsCompleted);
			sync.Error();
			sync.Send();

			Assert.False(built);
		}
	}
}
