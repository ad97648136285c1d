using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace ComLifetime;

/// <summary>
/// Reset occupies the only slot after IUnknown; any new member must follow it.
/// </summary>
[ComImport]
[Guid("00da7d20-3768-4398-bedc-e310c324b3f0")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IResettable
{
	void Reset();
}
