using System.Runtime.InteropServices;

namespace Layout.Packed
{
	/// <summary>
	/// The payload PackedRecordStructs.PackedRecord carries after its Size field; nothing reads it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	struct PackedRecord
	{
	}
}
