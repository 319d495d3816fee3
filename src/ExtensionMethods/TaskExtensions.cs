/*
 * Runs an action at once and hands back the given task, so the work is done before it returns.
 */
using System;
using System.Threading.Tasks;

namespace Lantenix.Common.ExtensionMethods
{
	public static class TaskExtensions
	{
		public static Task With(this Task task, Action action)
		{
			action();
			return task;
		}
	}
}
