/*
 * Computes an Adler-32 checksum incrementally: each Update call folds a byte range into the prior
 * checksum, and its result feeds the next call.
 */
using System.Runtime.CompilerServices;

namespace Checksums
{
	internal sealed class Adler32
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal long Update(long adler, byte[] buffer, int offset, int length)
		{
			// A null buffer ignores the prior value and returns 1.
			if (buffer == null)
			{
				return 1L;
			}
			long low = adler & 65535L;
			long high = adler >> 16 & 65535L;
			while (length > 0)
			{
				int blockLength;
				if (length < 5552)
				{
					blockLength = length;
				}
				else
				{
					blockLength = 5552;
				}
				length -= blockLength;
				while (blockLength >= 16)
				{
					for (int k = 0; k < 16; k++)
					{
						low += buffer[offset++] & 255;
						high += low;
					}
					blockLength -= 16;
				}
				if (blockLength != 0)
				{
					do
					{
						low += buffer[offset++] & 255;
						high += low;
					}
					while (--blockLength != 0);
				}
				// Reducing only once per block of at most 5552 bytes keeps both sums bounded.
				low %= 65521L;
				high %= 65521L;
			}
			return high << 16 | low;
		}
	}
}
