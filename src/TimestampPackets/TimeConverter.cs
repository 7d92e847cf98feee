using System;

namespace TimestampPackets
{
	/// <summary>
	/// Converts between a time and milliseconds since 1970-01-01 UTC.
	/// </summary>
	internal static class TimeConverter
	{
		public static long DateTimeToUnixMs(DateTime time)
		{
			return new DateTimeOffset(time.ToUniversalTime()).ToUnixTimeMilliseconds();
		}

		public static DateTime UnixMsToDateTime(long ms)
		{
			return DateTimeOffset.FromUnixTimeMilliseconds(ms).UtcDateTime;
		}
	}
}
