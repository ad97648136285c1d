using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using ComBindContexts;

namespace ComFactories;

/// <summary>
/// Member order is vtable order and must match the native interface.
/// </summary>
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("a88e5a60-205a-4bb1-94e1-2628daf51eae")]
public interface IInstanceProvider
{
	/// <summary>
	/// The returned pointer is wrapped by the runtime; cast the result to the interface named by
	/// iid.
	/// </summary>
	[return: MarshalAs(UnmanagedType.IUnknown)]
	object ResolveObject(ref Guid classId, ref Guid iid);

	/// <summary>
	/// This string goes as an LPStr, like the contract ids elsewhere.
	/// </summary>
	[return: MarshalAs(UnmanagedType.IUnknown)]
	object ResolveNamedObject([MarshalAs(UnmanagedType.LPStr)] string contractId, ref Guid iid);

	[return: MarshalAs(UnmanagedType.IUnknown)]
	object CreateInstance(ref Guid classId, BindContext outer, ref Guid iid);

	[return: MarshalAs(UnmanagedType.IUnknown)]
	object ResolveNamedInstance([MarshalAs(UnmanagedType.LPStr)] string contractId, BindContext outer, ref Guid iid);
}
