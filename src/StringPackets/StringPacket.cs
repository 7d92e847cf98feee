/*
 * Stores a string as one byte per character in a String packet and rebuilds it the same way in
 * ReadString.
 */
using System.Runtime.CompilerServices;

namespace StringPackets
{
	internal class StringPacket : PacketBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static byte[] Encode(string value)
		{
			byte[] result = new byte[value.Length];
			for (int i = 0; i != value.Length; i++)
			{
				// Only the low byte of each UTF-16 char is kept, so U+0141 is stored as 0x41 and
				// cannot be restored.
				result[i] = (byte)value[i];
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StringPacket(bool critical, byte[] data) : base(PacketType.String, critical, data)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StringPacket(bool critical, string value) : this(critical, Encode(value))
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string ReadString()
		{
			char[] chars = new char[this.data.Length];
			for (int i = 0; i != chars.Length; i++)
			{
				// Each byte maps to a char from U+0000 to U+00FF, so strings made only of such
				// chars round-trip exactly.
				chars[i] = (char)(this.data[i] & 255);
			}
			return new string(chars);
		}
	}
}
