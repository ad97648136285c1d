/*
 * Computes a table-driven CRC byte by byte from a 256-entry table that the static constructor
 * builds; callers carry the running value between calls.
 */
using System;

namespace Checksum
{
	internal static class Crc32
	{
		private static uint[] table;

		public static uint UpdateCrc(uint crc, byte[] buffer, int offset, int count)
		{
			// Clamps count to the bytes left after offset, so length 16, offset 10 and count 100
			// gives 6.
			int end = Math.Min(buffer.Length - offset, count);
			for (int i = 0; i < end; i++)
			{
				crc = table[(crc ^ buffer[offset + i]) & 0xFF] ^ (crc >> 8);
			}
			return crc;
		}

		static Crc32()
		{
			table = new uint[256];
			for (uint n = 0u; n < 256u; n++)
			{
				uint value = n;
				for (int bit = 0; bit < 8; bit++)
				{
					if ((value & 1u) != 0u)
					{
						value = (value >> 1) ^ 3988292384u;
					}
					else
					{
						value >>= 1;
					}
				}
				table[n] = value;
			}
		}
	}
}
