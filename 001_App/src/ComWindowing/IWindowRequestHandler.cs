using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using ComBindContexts;
using ComFileInfo;

namespace ComWindowing;

/// <summary>
/// The runtime builds this vtable from the members declared here only; IPolicyCore members get no
/// slots ahead of them.
/// </summary>
[ComImport]
[Guid("f3704fdc-8ae6-4eba-a3c3-f02958ac0649")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IWindowRequestHandler : IPolicyCore
{
	void HandleRequest(IFileInfo file, BindContext context, ulong flags);

	/// <summary>
	/// url and name go as UTF-16, unlike the ANSI strings of the other contracts.
	/// </summary>
	IByteStream CreateWindow(IFileInfo parent, BindContext context, [MarshalAs(UnmanagedType.LPWStr)] string url, [MarshalAs(UnmanagedType.LPWStr)] string name, bool modal);
}
