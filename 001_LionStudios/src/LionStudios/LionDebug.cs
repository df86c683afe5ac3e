/*
 * Declares only the log levels: log, warning and error.
 */
namespace LionStudios.Debugging
{
	public static class LionDebug
	{
		public enum DebugLogLevel
		{
			Log,
			Warning,
			Error
		}
	}
}
