using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using DuUMT4t9oKLCTO1tSEp;
using Interop.Node;

namespace ComDocumentAccess;

/// <summary>
/// No member uses PreserveSig, so a failing HRESULT surfaces as a COMException. Member order must
/// match the native vtable.
/// </summary>
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("9a7ca4b0-fbba-11d4-a869-00105a183419")]
public interface IFormElementHost
{
	N6ClF9l3U2ikMPYnDYj GetFirstChild();

	N6ClF9l3U2ikMPYnDYj GetLastChild();

	PolicyContext GetParentNode();

	/// <summary>
	/// Each bool result arrives as a 4-byte BOOL, where any nonzero value reads as true.
	/// </summary>
	bool IsEnabled();

	bool IsVisible();

	bool IsReadOnly();

	bool IsSelected();

	bool HasFocus();

	bool IsChecked();

	int GetIndex();

	void AppendChild(N6ClF9l3U2ikMPYnDYj child, IDownloadCallback callback);

	void InsertBefore(N6ClF9l3U2ikMPYnDYj child, PolicyContext reference, IDownloadCallback callback);

	void SetSize(short width, int height);

	void Reset();

	void GetHandle(out uint handle, IntPtr context);

	void Update();
}
