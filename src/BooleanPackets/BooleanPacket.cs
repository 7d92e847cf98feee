/*
 * Wraps one boolean in a one-byte body of a Boolean packet; the value constructor encodes it
 * through Encode and the raw-bytes constructor, and ReadValue decodes it.
 */
using System.Runtime.CompilerServices;

namespace BooleanPackets
{
	internal class BooleanPacket : PacketBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static byte[] Encode(bool value)
		{
			byte[] result = new byte[1];
			// A new array is already zero, so false needs no write and true becomes 1.
			if (value)
			{
				result[0] = 1;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BooleanPacket(bool critical, byte[] data) : base(PacketType.Boolean, critical, data)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BooleanPacket(bool critical, bool value) : this(critical, Encode(value))
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ReadValue()
		{
			// Any nonzero byte reads as true, and an empty body throws.
			return !(this.data[0] == 0);
		}
	}
}
