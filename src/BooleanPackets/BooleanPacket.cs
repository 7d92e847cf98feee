using System.Runtime.CompilerServices;

namespace BooleanPackets
{
	internal class BooleanPacket : PacketBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static byte[] Encode(bool b)
		{
			byte[] result = new byte[1];
			if (b)
			{
				// True is stored as 1 and false as 0; the payload is always one byte.
				result[0] = 1;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BooleanPacket(bool b, byte[] e) : base(PacketType.Boolean, b, e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BooleanPacket(bool b, bool value) : this(b, Encode(value))
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ReadValue()
		{
			// Any nonzero byte reads as true, not only 1. An empty payload throws.
			return !(this.DgjGBZ47r1o[0] == 0);
		}
	}
}
