/*
 * Builds and reads Text packets whose body is one kind byte followed by the encoded text. Encode
 * puts the kind before the bytes from TextCodec, and Kind and GetText read offsets 0 and 1 back
 * from GetData.
 */
using System;
using System.Runtime.CompilerServices;
using TextCodecs;

namespace TextPackets
{
	internal class TextPacket : PacketBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TextPacket(bool critical, byte[] data) : base(PacketType.Text, critical, data)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TextPacket(bool critical, TextKind kind, string text) : this(critical, Encode(kind, text))
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static byte[] Encode(TextKind kind, string text)
		{
			byte[] textBytes = TextCodec.EncodeStringToUtf8(text);
			// The size comes from the encoded byte count, which can differ from the char count of
			// text.
			byte[] result = new byte[1 + textBytes.Length];
			result[0] = (byte)kind;
			Array.Copy(textBytes, 0, result, 1, textBytes.Length);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TextKind Kind()
		{
			return (TextKind)this.GetData()[0];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string GetText()
		{
			byte[] data = this.GetData();
			// A body holding only the kind byte gives an empty string without calling the decoder,
			// while an empty body throws at the array allocation below.
			if (data.Length == 1)
			{
				return string.Empty;
			}
			byte[] textBytes = new byte[data.Length - 1];
			Array.Copy(data, 1, textBytes, 0, textBytes.Length);
			return TextCodec.DecodeUtf8(textBytes);
		}
	}
}
