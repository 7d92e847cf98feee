using System;
using System.Runtime.CompilerServices;

namespace TimestampPackets
{
	/// <summary>
	/// Holds a time as whole seconds in four big-endian bytes.
	/// </summary>
	internal class TimestampPacket : PacketBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected static byte[] EncodeTimestamp(DateTime b)
		{
			// Milliseconds are divided down to seconds, so sub-second parts are lost; 1500 ms is
			// stored as 1 s.
			long num = TimeConverter.lmBSDJ7di8C(b) / 1000L;
			byte[] result = new byte[4];
			result[0] = (byte)(num >> 24);
			result[1] = (byte)(num >> 16);
			result[2] = (byte)(num >> 8);
			result[3] = (byte)num;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TimestampPacket(bool b, byte[] e) : base(PacketType.Timestamp, b, e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TimestampPacket(bool b, DateTime value) : this(b, EncodeTimestamp(value))
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DateTime GetTimestamp()
		{
			// The cast to uint reads all four bytes as unsigned, so a high top bit does not make
			// the seconds negative.
			long num = (uint)(this.DgjGBZ47r1o[0] << 24 | this.DgjGBZ47r1o[1] << 16 | this.DgjGBZ47r1o[2] << 8 | this.DgjGBZ47r1o[3]);
			return TimeConverter.drQSDMsXf9n(num * 1000L);
		}
	}
}
