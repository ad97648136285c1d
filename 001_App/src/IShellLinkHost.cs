/*
 * Declares a COM interface with one method that passes a policy context together with text and
 * description strings.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;
using Interop.Node;

[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("E800EF97-AE37-46B7-A46C-31FBE79657EA")]
public interface IShellLinkHost
{
	/// <summary>
	/// LPWStr sends both strings as null-terminated UTF-16 copies.
	/// </summary>
	void SetDisplayText(PolicyContext context, [MarshalAs(UnmanagedType.LPWStr)] string text, [MarshalAs(UnmanagedType.LPWStr)] string description);
}
