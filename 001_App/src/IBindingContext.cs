/*
 * Declares a COM interface, found by its GUID and based directly on IUnknown, whose methods set
 * and read bind options, flags and a timeout, and register, enumerate and revoke parameters and
 * bound objects keyed by strings.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;
using ComDataObjects;
using FileOperationInterop;
using ComBindContexts;

/// <summary>
/// COM reaches each method by its slot after the three IUnknown slots, so the declared order must
/// not change or calls land on the wrong native method.
/// </summary>
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("DD4E0A6A-210F-419A-AD85-40E8543B9465")]
public interface IBindingContext
{
	void SetBindOptions(int options);

	uint GetRunningObjectCount();

	void SetBindFlags(uint flags);

	uint GetBindFlags();

	uint GetTimeout();

	BindOptions GetBindOptions();

	void RegisterObjectParam(BindOptions options);

	void EnumObjectParam(IDocumentRange range, BindContext context, IDocumentRange otherRange, IntPtr handle, [MarshalAs(UnmanagedType.LPStr)] string key, BindContext otherContext);

	void RevokeObjectParam(IntPtr handle, BindContext context);

	void RegisterObjectBound(DocumentHandle document, [MarshalAs(UnmanagedType.IUnknown)] object instance, BindContext context, [MarshalAs(UnmanagedType.LPStr)] string key, uint flags, uint options);

	void ReleaseContext();
}
