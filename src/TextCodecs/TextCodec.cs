/*
 * Static conversions between strings, char arrays and byte arrays, either mapping each byte to the
 * char of equal code or going through UTF-8; the private constructor stops instantiation.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;

namespace TextCodecs
{
	internal sealed class TextCodec
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private TextCodec()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsOneOf(string value, params string[] candidates)
		{
			// Uses string ==, an ordinal comparison, so a null value matches only a null
			// candidate.
			for (int i = 0; i < candidates.Length; i++)
			{
				if (value == candidates[i])
				{
					return true;
				}
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string BytesToLatin1String(byte[] bytes)
		{
			char[] array = new char[bytes.Length];
			for (int i = 0; i < array.Length; i++)
			{
				// Convert.ToChar maps each byte 0-255 to the char of the same code, e.g. 0xE9 to
				// 'é', so no byte is lost.
				array[i] = Convert.ToChar(bytes[i]);
			}
			return new string(array);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static byte[] CharsToBytes(char[] chars)
		{
			byte[] array = new byte[chars.Length];
			for (int i = 0; i < array.Length; i++)
			{
				// Convert.ToByte throws OverflowException for any char above 255 instead of
				// truncating it.
				array[i] = Convert.ToByte(chars[i]);
			}
			return array;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static byte[] StringToBytes(string text)
		{
			byte[] array = new byte[text.Length];
			for (int i = 0; i < array.Length; i++)
			{
				// Same one-byte-per-char mapping as CharsToBytes, with the same overflow on chars
				// above 255.
				array[i] = Convert.ToByte(text[i]);
			}
			return array;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string DecodeUtf8(byte[] bytes)
		{
			// Invalid UTF-8 sequences decode to U+FFFD rather than throwing.
			return Encoding.UTF8.GetString(bytes, 0, bytes.Length);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static byte[] EncodeCharsToUtf8(char[] chars)
		{
			return Encoding.UTF8.GetBytes(chars);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static byte[] EncodeStringToUtf8(string text)
		{
			return Encoding.UTF8.GetBytes(text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string DecodeUtf8Bytes(byte[] bytes)
		{
			return Encoding.UTF8.GetString(bytes, 0, bytes.Length);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static byte[] EncodeCharsToUtf8Bytes(char[] chars)
		{
			return Encoding.UTF8.GetBytes(chars);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static byte[] EncodeStringToUtf8Bytes(string text)
		{
			return Encoding.UTF8.GetBytes(text);
		}
	}
}
