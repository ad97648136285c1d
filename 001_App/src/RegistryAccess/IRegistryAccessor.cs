using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using ComBindContexts;

namespace RegistryAccess;

[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("78650582-4e93-4b60-8e85-26ebd3eb14ca")]
public interface IRegistryAccessor
{
	/// <summary>
	/// As an IntPtr, this pointer is not tracked by the runtime. By COM convention it holds a
	/// reference the caller must release.
	/// </summary>
	IntPtr GetValue([MarshalAs(UnmanagedType.LPStr)] string key, ref Guid iid);

	void SetValue([MarshalAs(UnmanagedType.LPStr)] string key, BindContext value);

	bool HasKey([MarshalAs(UnmanagedType.LPStr)] string key);

	void DeleteKey([MarshalAs(UnmanagedType.LPStr)] string key);

	void Flush();
}
