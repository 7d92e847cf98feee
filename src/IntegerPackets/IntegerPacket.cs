using System.Runtime.CompilerServices;

namespace IntegerPackets
{
	/// <summary>
	/// Each byte of the payload is one integer from 0 to 255.
	/// </summary>
	internal class IntegerPacket : PacketBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static byte[] Encode(int[] values)
		{
			byte[] result = new byte[values.Length];
			for (int i = 0; i != values.Length; i++)
			{
				// Values outside 0 to 255 keep only their low byte, so 300 is stored as 44 and -1
				// as 255.
				result[i] = (byte)values[i];
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IntegerPacket(PacketType type, bool flag, byte[] data) : base(type, flag, data)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IntegerPacket(PacketType type, bool flag, int[] values) : this(type, flag, Encode(values))
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int[] ToInts()
		{
			int[] array = new int[this.DgjGBZ47r1o.Length];
			for (int num = 0; num != array.Length; num++)
			{
				// Masking with 255 reads each byte as unsigned, so a stored 0xFF comes back as
				// 255, not -1.
				array[num] = this.DgjGBZ47r1o[num] & 255;
			}
			return array;
		}
	}
}
