/*
 * Declares a COM enumerator interface whose Next, Skip and Reset report status codes directly,
 * next to getters for the first enumerator, the current item, a buffer and a clone.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;
using BrowserEngineStrings;
using DomRanges;

[ComImport]
[Guid("2f977d56-5485-11d4-87e2-0010a4e75ef2")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IEnumeratorHost
{
	EnumeratorInfo GetFirstEnumerator();

	ConnectionPoint GetCurrentItem();

	/// <summary>
	/// PreserveSig hands back the raw HRESULT instead of throwing on failure, so callers must check
	/// the returned value themselves.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	int Skip(DisplayRect rect);

	ComBuffers.IMemoryBlock GetBuffer();

	[MethodImpl(MethodImplOptions.PreserveSig)]
	int Next(out IDocumentRange range);

	ComBuffers.IMemoryBlock Clone();

	[MethodImpl(MethodImplOptions.PreserveSig)]
	int Reset(out IDocumentRange range);
}
