using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using ComBindContexts;

namespace ComActivation;

/// <summary>
/// This is the standard IClassFactory IID, so a native class factory can be handed over as this
/// interface.
/// </summary>
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("00000001-0000-0000-c000-000000000046")]
public interface IClassFactory
{
	void CreateInstance(BindContext outer, ref Guid iid, out IntPtr instance);

	/// <summary>
	/// Each call with true needs a matching call with false.
	/// </summary>
	void LockServer(bool at);
}
