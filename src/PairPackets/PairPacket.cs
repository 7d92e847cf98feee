/*
 * Holds two small numbers as a two-byte Pair body, with the first value at index 0 and the second
 * at index 1.
 */
using System.Runtime.CompilerServices;

namespace PairPackets
{
	internal class PairPacket : PacketBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static byte[] Encode(int first, int second)
		{
			byte[] result = new byte[2];
			// Each value is cut to its low byte, so 258 becomes 2.
			result[0] = (byte)first;
			result[1] = (byte)second;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PairPacket(bool critical, byte[] data) : base(PacketType.Pair, critical, data)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PairPacket(bool critical, int first, int second) : this(critical, Encode(first, second))
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public int First()
		{
			// Reads back as 0 to 255, so a first value of -1 returns 255.
			return this.data[0] & 255;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public int Second()
		{
			return this.data[1] & 255;
		}
	}
}
