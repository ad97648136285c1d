/*
 * Pack = 1 places Payload directly after the int Size, with no padding.
 */
using System.Runtime.InteropServices;

namespace PackedRecordStructs
{
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	struct PackedRecord
	{
		public int Size;

		public Layout.Packed.PackedRecord Payload;
	}
}
