using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

namespace PointStorage;

/// <summary>
/// Pack = 1 changes nothing for two ints: the layout is 8 bytes, with X at offset 0 and Y at offset
/// 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal struct PackedPoint
{
	public int X;

	public int Y;
}
