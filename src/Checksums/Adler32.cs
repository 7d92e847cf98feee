using System.Runtime.CompilerServices;

namespace Checksums
{
	internal sealed class Adler32
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal long Update(long adler, byte[] buffer, int offset, int length)
		{
			if (buffer == null)
			{
				// A null buffer yields 1, the starting Adler value, whatever adler was.
				return 1L;
			}
			long num = adler & 65535L;
			long num2 = adler >> 16 & 65535L;
			while (length > 0)
			{
				int num3;
				// At most 5552 bytes per block keeps both sums under 2^32 before reduction.
				if (length < 5552)
				{
					num3 = length;
				}
				else
				{
					num3 = 5552;
				}
				length -= num3;
				while (num3 >= 16)
				{
					for (int k = 0; k < 16; k++)
					{
						num += (long)(buffer[offset++] & 255);
						num2 += num;
					}
					num3 -= 16;
				}
				if (num3 != 0)
				{
					do
					{
						num += (long)(buffer[offset++] & 255);
						num2 += num;
					}
					while (--num3 != 0);
				}
				// 65521 is the largest prime below 65536.
				num %= 65521L;
				num2 %= 65521L;
			}
			return num2 << 16 | num;
		}
	}
}
