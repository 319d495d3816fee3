/*
 * A log scoped to a type gives the type's namespace as category and its friendly name as
 * TypeName, which filters match and formatters print.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Lantenix.Common.Logging.Tests
{
	public class LogExtensionsTests
	{
		[Fact]
		public void ForScopesEntriesToTheType()
		{
			var target = new RecordingTarget();
			ILog log = new DefaultLog(new[] { target }, "Shop");
			log.For<Dictionary<string, List<int>>>().ThisSync(() => "m").Send();
			log.For(new List<Uri>()).This(() => "m").Send();
			log.For((Type)null!).ThisSync(() => "m").Send();

			Assert.Equal(
				new[] { ("System.Collections.Generic", "Dictionary<String, List<Int32>>"), ("System.Collections.Generic", "List<Uri>"), ("", "LogExtensionsTests") },
				target.Entries.Select(e => (e.Category, e.Caller.TypeName)));
			Assert.Throws<NullReferenceException>(() => log.For((object)null!));
		}
	}
}
