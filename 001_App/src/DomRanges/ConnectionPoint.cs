using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using ComItemCollections;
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
	void SetStartBefore(BrowserEngineStrings.DisplayRect node);

	void SetEndBefore(BrowserEngineStrings.DisplayRect node);

	void SelectNode(BrowserEngineStrings.DisplayRect node);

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

	bool IsPointInRange(BrowserEngineStrings.DisplayRect node, BrowserEngineStrings.DisplayRect offset);

	void SetStartAfter(BrowserEngineStrings.DisplayRect node);

	void SetEndAfter(BrowserEngineStrings.DisplayRect node);

	void SelectNodeContents(BrowserEngineStrings.DisplayRect node);

	void SurroundNode(BrowserEngineStrings.DisplayRect node);

	bool HasContents();
}
