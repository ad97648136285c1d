/*
 * Declares a COM interface with a single method that takes a browser window and flag bits and
 * returns a browser window.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;

[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("30465632-a777-44cc-90f9-8145475ef999")]
public interface IRangeTransformer
{
	IBrowserWindow Transform(IBrowserWindow window, uint flags);
}
