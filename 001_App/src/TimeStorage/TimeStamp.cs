using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Permissions;

namespace TimeStorage;

/// <summary>
/// Ticks is a raw 64-bit count; the struct applies no unit or range check.
/// </summary>
internal struct TimeStamp
{
	public long Ticks;
}
