/*
 * Pads a string on the right with spaces to the next multiple of a chunk size; a length that
 * already is a multiple, zero included, stays as it is.
 */
namespace Lantenix.Common.ExtensionMethods
{
	public static class StringExtensions
	{
		public static string PadChunkRight(this string value, int chunkSize) =>
			value.PadRight((value.Length + chunkSize - 1) / chunkSize * chunkSize);
	}
}
