/*
 * Tracks a bit-level read position in a fixed 32768-byte buffer as whole bytes plus 0–7 leftover
 * bits, moved by Advance and read by Peek16.
 */
using System;
using Binary;

namespace Compression
{
	internal class SlidingWindow
	{
		private const int BufferSize = 32768;

		protected int BytePosition;

		protected int PendingBits;

		private byte[] buffer;

		internal SlidingWindow()
		{
			Buffer = new byte[BufferSize];
		}

		internal byte[] Buffer
		{
			get
			{
				return buffer;
			}
			private set
			{
				buffer = value;
			}
		}

		internal void Reset()
		{
			BytePosition = 0;
			PendingBits = 0;
		}

		internal void Advance(int bits)
		{
			bits += PendingBits;
			// With 5 pending bits, advancing 13 gives 18, which moves two bytes forward and leaves
			// 2 bits pending.
			BytePosition += bits >> 3;
			PendingBits = bits & 7;
		}

		internal int Peek16()
		{
			// Combines three bytes so that 16 bits fit after any 0–7 pending bits.
			return BinaryUtils.LogicalShiftRight32(((Buffer[BytePosition] & 0xFF) << 16) + ((Buffer[BytePosition + 1] & 0xFF) << 8) + (Buffer[BytePosition + 2] & 0xFF), 8 - PendingBits) & 0xFFFF;
		}

		internal bool WouldOverflow(int count)
		{
			return BytePosition + count >= BufferSize;
		}
	}
}
