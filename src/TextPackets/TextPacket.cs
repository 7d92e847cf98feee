using System;
using System.Runtime.CompilerServices;
using TextCodecs;

namespace TextPackets
{
	/// <summary>
	/// Layout is the kind byte followed by the coded text bytes.
	/// </summary>
	internal class TextPacket : PacketBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TextPacket(bool b, byte[] e) : base(PacketType.Text, b, e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TextPacket(bool b, TextKind kind, string text) : this(b, Encode(kind, text))
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static byte[] Encode(TextKind kind, string text)
		{
			byte[] array = TextCodec.EncodeStringToUtf8(text);
			byte[] result = new byte[1 + array.Length];
			result[0] = (byte)kind;
			Array.Copy(array, 0, result, 1, array.Length);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TextKind Kind()
		{
			return (TextKind)this.TCmGB8xMEbp()[0];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string GetText()
		{
			byte[] array = this.TCmGB8xMEbp();
			// A lone kind byte means empty text and skips the decoder.
			if (array.Length == 1)
			{
				return string.Empty;
			}
			// An empty payload reaches this line with a length of -1 and throws.
			byte[] array2 = new byte[array.Length - 1];
			Array.Copy(array, 1, array2, 0, array2.Length);
			return TextCodec.DecodeUtf8(array2);
		}
	}
}
