/*
 * Declares an IUnknown-based COM interface extending ConnectionPoint. It offers range-style
 * operations: setting boundaries before or after a DisplayRect, collapsing, cloning, extracting,
 * deleting, comparing and surrounding contents. It also has item operations that move, copy, find,
 * query and relate LinkNode items. Many of these return another ConnectionPoint. Because no method
 * uses PreserveSig, each failing HRESULT becomes a COMException and each return value comes from
 * the native trailing out parameter.
 */
using BrowserEngineStrings;
using ComItemCollections;
using ComLinkNodes;

namespace ShellViewInterop {
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("a6cf9078-15b3-11d2-932e-00805f8add32")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IWindowBase : DomRanges.ConnectionPoint
	{
		/// <summary>
		/// Vtable slots follow declaration order after IUnknown's three, and inherited
		/// ConnectionPoint members take none of them, so this order must stay exact for native
		/// calls to land on the right entries.
		/// </summary>
		void SetStartBefore(DisplayRect p0);

		void SetEndBefore(DisplayRect p0);

		void SelectNode(DisplayRect p0);

		ushort GetNodeType();

		DomRanges.ConnectionPoint Clone();

		ItemCollection GetRect();

		DomRanges.ConnectionPoint Collapse();

		DomRanges.ConnectionPoint ExtractContents();

		DomRanges.ConnectionPoint CloneContents();

		DomRanges.ConnectionPoint DeleteContents();

		SecurityContext GetRangeDocument();

		ComDataObjects.DocumentHandle GetCommonAncestor();

		DomRanges.ConnectionPoint CompareBoundary(DomRanges.ConnectionPoint p0, DomRanges.ConnectionPoint p1);

		DomRanges.ConnectionPoint InsertRange(DomRanges.ConnectionPoint p0, DomRanges.ConnectionPoint p1);

		DomRanges.ConnectionPoint SurroundContents(DomRanges.ConnectionPoint p0);

		DomRanges.ConnectionPoint CloneRange(DomRanges.ConnectionPoint p0);

		bool IsCollapsed();

		DomRanges.ConnectionPoint CollapseToStart(bool p0);

		void Detach();

		bool IsPointInRange(DisplayRect p0, DisplayRect p1);

		void SetStartAfter(DisplayRect p0);

		void SetEndAfter(DisplayRect p0);

		void SelectNodeContents(DisplayRect p0);

		void SurroundNode(DisplayRect p0);

		bool HasContents();

		void EnsureVisible(DisplayRect p0);

		void MoveItem(DisplayRect p0, DisplayRect p1);

		void CopyItem(DisplayRect p0, DisplayRect p1);

		void ApplyItemState(DisplayRect p0);

		LinkNode GetItemInfo(DisplayRect p0);

		LinkNode GetItemParent(LinkNode p0);

		LinkNode GetItemChild(LinkNode p0);

		ItemCollection GetItemProperties(DisplayRect p0);

		void SetItemRange(DisplayRect p0, DisplayRect p1, DisplayRect p2);

		void SetItemGroup(DisplayRect p0, DisplayRect p1, DisplayRect p2);

		void PlaceItem(DisplayRect p0, DisplayRect p1);

		LinkNode FindItem(DisplayRect p0, DisplayRect p1);

		void ReleaseItem(LinkNode p0);

		ItemCollection QueryItemState(DisplayRect p0, DisplayRect p1);

		bool HasItem(DisplayRect p0);

		bool MatchItem(DisplayRect p0, DisplayRect p1);
	}
}
