using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using ComDataObjects;

namespace ContentViewers;

/// <summary>
/// Every member returns its HRESULT as an int instead of throwing. Callers must test it, where
/// negative means failure, before trusting any out value. Slot order must match the native vtable.
/// </summary>
[ComImport]
[Guid("05b290ac-d880-4900-bb1f-2211b5f8accc")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface IContentViewer
{
	[PreserveSig]
	int Init([MarshalAs(UnmanagedType.Interface)] IntPtr aParentWidget, [MarshalAs(UnmanagedType.Interface)] IntPtr aBounds);

	[PreserveSig]
	int GetContainer([MarshalAs(UnmanagedType.Interface)] out IntPtr ret);

	[PreserveSig]
	int SetContainer([MarshalAs(UnmanagedType.Interface)] IntPtr value);

	[PreserveSig]
	int LoadStart([MarshalAs(UnmanagedType.Interface)] IntPtr aDoc);

	[PreserveSig]
	int LoadComplete(uint aStatus);

	/// <summary>
	/// ret receives a 4-byte BOOL; read it only after a non-negative HRESULT.
	/// </summary>
	[PreserveSig]
	int PermitUnload(out bool ret);

	[PreserveSig]
	int PageHide(bool isUnload);

	[PreserveSig]
	int Close([MarshalAs(UnmanagedType.Interface)] IntPtr historyEntry);

	[PreserveSig]
	int Destroy();

	[PreserveSig]
	int Stop();

	[PreserveSig]
	int GetDOMDocument([MarshalAs(UnmanagedType.Interface)] out DocumentHandle ret);

	[PreserveSig]
	int SetDOMDocument([MarshalAs(UnmanagedType.Interface)] DocumentHandle value);

	[PreserveSig]
	int GetBounds([MarshalAs(UnmanagedType.Interface)] IntPtr aBounds);

	[PreserveSig]
	int SetBounds([MarshalAs(UnmanagedType.Interface)] IntPtr aBounds);

	/// <summary>
	/// On success the runtime wraps the returned pointer; on failure ret is not to be used.
	/// </summary>
	[PreserveSig]
	int GetPreviousViewer([MarshalAs(UnmanagedType.Interface)] out IContentViewer ret);

	[PreserveSig]
	int SetPreviousViewer([MarshalAs(UnmanagedType.Interface)] IContentViewer value);

	[PreserveSig]
	int Move(int aX, int aY);

	[PreserveSig]
	int Show();

	[PreserveSig]
	int Hide();

	[PreserveSig]
	int GetEnableRendering(out bool ret);

	[PreserveSig]
	int SetEnableRendering(bool value);

	[PreserveSig]
	int GetSticky(out bool ret);

	[PreserveSig]
	int SetSticky(bool value);

	[PreserveSig]
	int RequestWindowClose(out bool ret);

	[PreserveSig]
	int Open([MarshalAs(UnmanagedType.Interface)] IntPtr aState, [MarshalAs(UnmanagedType.Interface)] IntPtr aSHEntry);

	[PreserveSig]
	int ClearHistoryEntry();

	[PreserveSig]
	int SetPageMode(bool aPageMode, [MarshalAs(UnmanagedType.Interface)] IntPtr aPrintSettings);

	[PreserveSig]
	int GetHistoryEntry([MarshalAs(UnmanagedType.Interface)] out IntPtr ret);
}
