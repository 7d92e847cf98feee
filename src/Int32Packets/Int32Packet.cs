/*
 * Stores a number as four big-endian bytes in an Int32 packet and reads them back as an unsigned
 * value.
 */
using System.Runtime.CompilerServices;

namespace Int32Packets
{
	internal class Int32Packet : PacketBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected static byte[] EncodeInt32(long value)
		{
			// Only the low 32 bits survive, so 0x100000001 is stored as 00 00 00 01.
			byte[] result = new byte[4];
			result[0] = (byte)(value >> 24);
			result[1] = (byte)(value >> 16);
			result[2] = (byte)(value >> 8);
			result[3] = (byte)value;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Int32Packet(bool critical, byte[] data) : base(PacketType.Int32, critical, data)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Int32Packet(bool critical, long value) : this(critical, EncodeInt32(value))
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public long Value()
		{
			// The masks and the 255L term keep the result non-negative, so FF FF FF FF reads as
			// 4294967295, not -1.
			return (long)(this.data[0] & 255) << 24 | (long)(this.data[1] & 255) << 16 | (long)(this.data[2] & 255) << 8 | (this.data[3] & 255L);
		}
	}
}
