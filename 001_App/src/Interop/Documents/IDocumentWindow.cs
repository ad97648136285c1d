/*
 * Declares a COM interface that extends DocumentHandle and ConnectionPoint and gathers tree
 * navigation over connection points, child insertion, replacement and removal, range and selection
 * queries, item traversal, settings access, and open, close, read, write and flush calls. Because
 * the interface is based on IUnknown, callers reach each method by its vtable slot rather than by
 * its name.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;

namespace Interop.Documents
{
	/// <summary>
	/// Slots follow the declaration order, so inserting, removing or reordering any method shifts
	/// every later slot and sends calls to the wrong native method.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("A6CF9084-15B3-11D2-932E-00805F8ADD32")]
	public interface IDocumentWindow : DocumentHandle, ConnectionPoint
	{
		void Attach(DisplayRect rect);

		void Detach(DisplayRect rect);

		void Remove(DisplayRect rect);

		ushort GetCharSet();

		ConnectionPoint GetParentFrame();

		ItemCollection GetTabOrder();

		ConnectionPoint GetFirstChild();

		ConnectionPoint GetLastChild();

		ConnectionPoint GetNextSibling();

		ConnectionPoint GetPreviousSibling();

		SecurityContext GetOwnerDocument();

		DocumentHandle GetRoot();

		/// <summary>
		/// InsertBefore, ReplaceChild, AppendChild and RemoveChild each return a connection point;
		/// without PreserveSig, a failing HRESULT is thrown as an exception.
		/// </summary>
		ConnectionPoint InsertBefore(ConnectionPoint newPoint, ConnectionPoint refPoint);

		ConnectionPoint ReplaceChild(ConnectionPoint newPoint, ConnectionPoint oldPoint);

		ConnectionPoint AppendChild(ConnectionPoint point);

		ConnectionPoint RemoveChild(ConnectionPoint point);

		bool IsVisible();

		ConnectionPoint SetVisible(bool value);

		void Activate();

		bool IsSameNode(DisplayRect first, DisplayRect second);

		void Select(DisplayRect rect);

		void Expand(DisplayRect rect);

		void Collapse(DisplayRect rect);

		void EnsureVisible(DisplayRect rect);

		bool HasChildren();

		ItemData GetItemData();

		IntPtr GetHandle();

		IWindowBase GetLeftBound();

		IWindowBase GetRightBound(DisplayRect rect);

		/// <summary>
		/// These IntPtr results are pointer-sized, so 32-bit and 64-bit processes see different
		/// widths.
		/// </summary>
		IntPtr GetTextLength();

		IntPtr GetIndexOf(DisplayRect rect);

		IntPtr GetDepth(DisplayRect rect);

		IntPtr GetOffset(DisplayRect rect);

		IntPtr CompareOrder(DisplayRect first, DisplayRect second);

		LinkNode GetRange(DisplayRect rect);

		IntPtr GetPosition(DisplayRect rect);

		ItemCollection GetSelection(DisplayRect rect);

		ConnectionPoint SetParent(ConnectionPoint point, bool value);

		IWindowBase FindBetween(DisplayRect first, DisplayRect second);

		LinkNode SplitRange(DisplayRect first, DisplayRect second);

		ItemCollection MergeRange(DisplayRect first, DisplayRect second);

		IWindowBase FindNode(DisplayRect rect);

		void GetTitle(DataFormat format);

		void SetTitle(DataFormat format);

		void Hide(DisplayRect rect);

		void Show(DisplayRect rect);

		void Refresh(DisplayRect rect);

		App.Browser.Interop.IBrowserFrame GetSettings();

		void ApplySettings(App.Browser.Interop.IBrowserFrame frame);

		DocumentItem GetFirstItem();

		DocumentItem GetLastItem();

		DocumentItem GetNextItem();

		DocumentItem GetPreviousItem();

		DocumentItem GetParentItem();

		void Bind(DisplayRect rect);

		void Unbind(DisplayRect rect);

		void Open();

		void Close();

		void Write(DisplayRect rect);

		void Flush(DisplayRect rect);

		ItemCollection Read(DisplayRect rect);
	}
}
