/*
 * Declares a COM interface, found by its GUID, with editing calls for undo, copy and cut, paste
 * and copy checks, selecting and replacing ranges, and finding text.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;

[ComImport]
[GuidAttribute("29fb2a18-1dd2-11b2-8dd9-a6fd5d5ad12f")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IEditorHost
{
	void Undo(DisplayRect rect);

	ushort GetCaretPosition(ConnectionPoint point);

	void Copy(DisplayRect rect);

	void Cut(DisplayRect rect);

	bool CanPaste(ConnectionPoint point);

	void SelectRange(DisplayRect first, DisplayRect second);

	bool HasSelection(DisplayRect rect);

	void ReplaceText(DisplayRect first, DisplayRect second);

	bool CanCopy(ConnectionPoint point);

	BindContext GetSelectionRange(DisplayRect first, DisplayRect second);

	/// <summary>
	/// FindText and GetFontName return raw pointers that callers must interpret, and each string
	/// goes across as a null-terminated ANSI copy.
	/// </summary>
	IntPtr FindText([MarshalAs(UnmanagedType.LPStr)] string text, IntPtr start, IntPtr end);

	IntPtr GetFontName([MarshalAs(UnmanagedType.LPStr)] string name);
}
