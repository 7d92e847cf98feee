using System.Runtime.CompilerServices;

namespace Int32Packets
{
	/// <summary>
	/// Holds an unsigned 32-bit value in four big-endian bytes, returned as a long.
	/// </summary>
	internal class Int32Packet : PacketBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected static byte[] EncodeInt32(long b)
		{
			byte[] result = new byte[4];
			// Only the low 32 bits are kept; 0x1_0000_0001 encodes as 00 00 00 01.
			result[0] = (byte)(b >> 24);
			result[1] = (byte)(b >> 16);
			result[2] = (byte)(b >> 8);
			result[3] = (byte)b;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Int32Packet(bool b, byte[] e) : base(PacketType.Int32, b, e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Int32Packet(bool b, long value) : this(b, EncodeInt32(value))
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public long Value()
		{
			// Masking each byte and widening to long gives 0 to 4294967295, so FF FF FF FF reads
			// as 4294967295.
			return (long)(this.DgjGBZ47r1o[0] & 255) << 24 | (long)(this.DgjGBZ47r1o[1] & 255) << 16 | (long)(this.DgjGBZ47r1o[2] & 255) << 8 | (this.DgjGBZ47r1o[3] & 255L);
		}
	}
}
