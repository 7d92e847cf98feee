using System.Runtime.CompilerServices;

namespace PairPackets
{
	/// <summary>
	/// Two small numbers, each stored in one byte from 0 to 255.
	/// </summary>
	internal class PairPacket : PacketBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static byte[] Encode(int b, int e)
		{
			byte[] result = new byte[2];
			// Only the low byte of each number is kept, so 256 is stored as 0.
			result[0] = (byte)b;
			result[1] = (byte)e;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PairPacket(bool b, byte[] e) : base(PacketType.Pair, b, e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PairPacket(bool b, int first, int second) : this(b, Encode(first, second))
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public int First()
		{
			// Read as unsigned; a payload shorter than two bytes throws for Second.
			return this.DgjGBZ47r1o[0] & 255;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public int Second()
		{
			return this.DgjGBZ47r1o[1] & 255;
		}
	}
}
