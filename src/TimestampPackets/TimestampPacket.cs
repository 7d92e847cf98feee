/*
 * Stores a DateTime as whole seconds in four big-endian bytes of a Timestamp packet and converts
 * them back through TimeConverter.
 */
using System;
using System.Runtime.CompilerServices;

namespace TimestampPackets
{
	internal class TimestampPacket : PacketBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected static byte[] EncodeTimestamp(DateTime value)
		{
			// Integer division drops the milliseconds, so 12:00:00.750 reads back as 12:00:00.
			long seconds = TimeConverter.DateTimeToUnixMs(value) / 1000L;
			byte[] result = new byte[4];
			// Only the low 32 bits of the second count are kept.
			result[0] = (byte)(seconds >> 24);
			result[1] = (byte)(seconds >> 16);
			result[2] = (byte)(seconds >> 8);
			result[3] = (byte)seconds;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TimestampPacket(bool critical, byte[] data) : base(PacketType.Timestamp, critical, data)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TimestampPacket(bool critical, DateTime value) : this(critical, EncodeTimestamp(value))
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DateTime GetTimestamp()
		{
			// The uint cast keeps a first byte of 0x80 or more from making the second count
			// negative.
			long seconds = (uint)(this.data[0] << 24 | this.data[1] << 16 | this.data[2] << 8 | this.data[3]);
			return TimeConverter.UnixMsToDateTime(seconds * 1000L);
		}
	}
}
