using System;
using System.Runtime.InteropServices;
using System.Security;
using ComActivation;

namespace ComBindings;

/// <summary>
/// Calls go by vtable slot, so member order must match the native interface; inserting or moving
/// one shifts every later call.
/// </summary>
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("2417cbfe-65ad-48a6-b4b6-eb84db174392")]
public interface IHostBinding
{
	void Attach(IntPtr handle);

	void Detach(IntPtr handle);

	/// <summary>
	/// LPStr strings go as null-terminated ANSI; characters outside the current code page are lost.
	/// </summary>
	void Bind(ref Guid classId, [MarshalAs(UnmanagedType.LPStr)] string className, [MarshalAs(UnmanagedType.LPStr)] string contractId, IClassFactory factory);

	void Register(ref Guid classId, IClassFactory factory);

	void Subscribe(ref Guid contractid, [MarshalAs(UnmanagedType.LPStr)] string aName, [MarshalAs(UnmanagedType.LPStr)] string aDescription, IntPtr aFactory, [MarshalAs(UnmanagedType.LPStr)] string aDLLDir, [MarshalAs(UnmanagedType.LPStr)] string aDLLName);

	void Unregister(ref Guid classId, IntPtr factory);

	bool IsRegistered(ref Guid classId);

	bool IsAvailable([MarshalAs(UnmanagedType.LPStr)] string contractId);

	IntPtr GetHandle();

	IntPtr GetWindow();

	[return: MarshalAs(UnmanagedType.LPStr)]
	string GetName(ref Guid classId);

	void Lookup([MarshalAs(UnmanagedType.LPStr)] string contractId, out Guid classId);
}
