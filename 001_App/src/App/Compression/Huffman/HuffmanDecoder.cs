/*
 * Decodes canonical Huffman codes of 1 to 15 bits. BuildTables must run on a context first: it
 * turns per-symbol code lengths into exclusive code limits left-justified to 16 bits, per-length
 * offsets, and a symbol list sorted by length, then position. DecodeSymbol peeks 16 bits from a
 * SlidingWindow, picks the code length from the limits, consumes it and maps the code to a symbol.
 */
using Binary;
using Compression;
using Decoding;

namespace App.Compression.Huffman
{
	static class HuffmanDecoder
	{
		internal static int DecodeSymbol(this SlidingWindow window, DecodeContext context)
		{
			// Clearing the lowest bit keeps bits at 65534 or below, under the 65535 ceiling that
			// limits are clipped to.
			long bits = window.PeekBits() & 65534;
			int[] limits = (int[])LoadLimits(context);
			int length;
			// This binary search finds the shortest length whose exclusive limit exceeds bits,
			// falling through to 15.
			if (bits < limits[8])
			{
				if (bits < limits[4])
				{
					if (bits < limits[2])
					{
						length = bits < limits[1] ? 1 : 2;
					}
					else
					{
						length = bits < limits[3] ? 3 : 4;
					}
				}
				else if (bits < limits[6])
				{
					length = bits < limits[5] ? 5 : 6;
				}
				else
				{
					length = bits < limits[7] ? 7 : 8;
				}
			}
			else if (bits < limits[12])
			{
				if (bits < limits[10])
				{
					length = bits < limits[9] ? 9 : 10;
				}
				else
				{
					length = bits < limits[11] ? 11 : 12;
				}
			}
			else if (bits < limits[14])
			{
				length = bits < limits[13] ? 13 : 14;
			}
			else
			{
				length = 15;
			}
			window.Advance(length);
			// For example, lengths {1,2,2} give limits[1]=32768 and offsets[2]=1, so bits 36864
			// decodes with length 2 to index 1+((36864-32768)>>>14)=1.
			int index = context.GetOffsets()[length] + RotateBits((int)bits - limits[length - 1], 16 - length);
			// An index past the symbol count falls back to symbol 0 instead of throwing.
			if (index >= context.GetSymbolCount())
			{
				index = 0;
			}
			return context.GetSymbols()[index];
		}

		internal static void BuildTables(byte[] lengths, int start, DecodeContext context, int count)
		{
			int[] lengthCounts = new int[16];
			int[] nextIndex = new int[16];
			BinaryUtils.Fill<int>(lengthCounts, 0);
			BinaryUtils.Fill<int>(context.GetSymbols(), 0);
			for (int i = 0; i < count; i++)
			{
				lengthCounts[lengths[start + i] & 15]++;
			}
			// Entries of length zero get no code, so their count is discarded.
			lengthCounts[0] = 0;
			nextIndex[0] = 0;
			context.GetOffsets()[0] = 0;
			context.GetLimits()[0] = 0;
			long code = 0L;
			for (int len = 1; len < 16; len++)
			{
				// Doubling (code+count) makes limit the exclusive end of the length-len codes,
				// shifted into 16 bits.
				code = 2L * (code + lengthCounts[len]);
				long limit = code << 15 - len;
				if (limit > 65535L)
				{
					limit = 65535L;
				}
				((int[])LoadLimits(context))[len] = (int)limit;
				context.GetOffsets()[len] = nextIndex[len] = context.GetOffsets()[len - 1] + lengthCounts[len - 1];
			}
			for (int i = 0; i < count; i++)
			{
				if (lengths[start + i] != 0)
				{
					((int[])GetCounts(context))[nextIndex[lengths[start + i] & 15]++] = i;
				}
			}
			ResizeOutput(context, count);
		}

		internal static object LoadLimits(object context)
		{
			return ((DecodeContext)context).GetLimits();
		}

		internal static int RotateBits(int value, int shift)
		{
			return BinaryUtils.LogicalShiftRight32(value, shift);
		}

		internal static object GetCounts(object context)
		{
			return ((DecodeContext)context).GetSymbols();
		}

		internal static void ResizeOutput(object context, int size)
		{
			((DecodeContext)context).SetSymbolCount(size);
		}
	}
}
