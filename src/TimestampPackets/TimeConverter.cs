using System;

namespace TimestampPackets
{
	/// <summary>
	/// Converts between a time and milliseconds since 1970-01-01 UTC.
	/// </summary>
	internal static class TimeConverter
	{
		public static long lmBSDJ7di8C(DateTime time)
		{
			return new DateTimeOffset(time.ToUniversalTime()).ToUnixTimeMilliseconds();
		}

		public static DateTime drQSDMsXf9n(long ms)
		{
			return DateTimeOffset.FromUnixTimeMilliseconds(ms).UtcDateTime;
		}
	}
}
