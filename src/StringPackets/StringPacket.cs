using System.Runtime.CompilerServices;

namespace StringPackets
{
	/// <summary>
	/// One byte per character, so only characters up to 255 round-trip.
	/// </summary>
	internal class StringPacket : PacketBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static byte[] Encode(string b)
		{
			byte[] result = new byte[b.Length];
			for (int num = 0; num != b.Length; num++)
			{
				// Characters above 255 keep only their low byte and change value.
				result[num] = (byte)b[num];
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StringPacket(bool b, byte[] e) : base(PacketType.String, b, e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StringPacket(bool b, string value) : this(b, Encode(value))
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string ReadString()
		{
			char[] array = new char[this.DgjGBZ47r1o.Length];
			for (int num = 0; num != array.Length; num++)
			{
				// Each byte maps straight to the char of the same code, 0 to 255.
				array[num] = (char)(this.DgjGBZ47r1o[num] & 255);
			}
			return new string(array);
		}
	}
}
