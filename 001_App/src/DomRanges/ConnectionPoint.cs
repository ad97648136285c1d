using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using SdNsXuRIydWTe928spZ;
using ComDataObjects;

namespace DomRanges;

/// <summary>
/// Member order is vtable order and must match the native range interface. No member uses
/// PreserveSig, so any failing HRESULT throws a COMException.
/// </summary>
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("a6cf907c-15b3-11d2-932e-00805f8add32")]
public interface ConnectionPoint
{
	void SetStartBefore(BEOOZc8FVL8tgvASKTV.DisplayRect node);

	void SetEndBefore(BEOOZc8FVL8tgvASKTV.DisplayRect node);

	void SelectNode(BEOOZc8FVL8tgvASKTV.DisplayRect node);

	/// <summary>
	/// The node type comes back as an unsigned 16-bit code.
	/// </summary>
	ushort GetNodeType();

	ConnectionPoint Clone();

	ItemCollection GetRect();

	ConnectionPoint Collapse();

	ConnectionPoint ExtractContents();

	ConnectionPoint CloneContents();

	ConnectionPoint DeleteContents();

	SecurityContext GetRangeDocument();

	DocumentHandle GetCommonAncestor();

	ConnectionPoint CompareBoundary(ConnectionPoint range, ConnectionPoint Item);

	ConnectionPoint InsertRange(ConnectionPoint range, ConnectionPoint Item);

	ConnectionPoint SurroundContents(ConnectionPoint range);

	ConnectionPoint CloneRange(ConnectionPoint range);

	bool IsCollapsed();

	ConnectionPoint CollapseToStart(bool toStart);

	void Detach();

	bool IsPointInRange(BEOOZc8FVL8tgvASKTV.DisplayRect node, BEOOZc8FVL8tgvASKTV.DisplayRect offset);

	void SetStartAfter(BEOOZc8FVL8tgvASKTV.DisplayRect node);

	void SetEndAfter(BEOOZc8FVL8tgvASKTV.DisplayRect node);

	void SelectNodeContents(BEOOZc8FVL8tgvASKTV.DisplayRect node);

	void SurroundNode(BEOOZc8FVL8tgvASKTV.DisplayRect node);

	bool HasContents();
}
