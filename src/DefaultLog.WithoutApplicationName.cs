/*
 * The standard chain without an application name: machine name decorator over the basic builder.
 */
using System.Collections.Generic;

namespace Lantenix.Common.Logging
{
	public partial class DefaultLog
	{
		public DefaultLog(IEnumerable<ILogTarget> logTargets)
		{
			_instance = new CurrentMachineNameDecorator(new BasicLogBuilder(logTargets));
		}
	}
}
