/*
 * Packs an int array into one byte per element under a PacketType chosen by the caller, and
 * unpacks it again.
 */
using System.Runtime.CompilerServices;

namespace IntegerPackets
{
	internal class IntegerPacket : PacketBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static byte[] Encode(int[] values)
		{
			byte[] result = new byte[values.Length];
			for (int i = 0; i != values.Length; i++)
			{
				// The cast keeps only the low byte, so 300 is stored as 44 and -1 as 255.
				result[i] = (byte)values[i];
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IntegerPacket(PacketType type, bool critical, byte[] data) : base(type, critical, data)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IntegerPacket(PacketType type, bool critical, int[] values) : this(type, critical, Encode(values))
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int[] ToInts()
		{
			int[] result = new int[this.data.Length];
			for (int i = 0; i != result.Length; i++)
			{
				// Values come back in the range 0 to 255, so inputs outside that range do not
				// round-trip.
				result[i] = this.data[i] & 255;
			}
			return result;
		}
	}
}
