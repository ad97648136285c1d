/*
 * Declares a COM interface that extends the base range interface for working with ranges of nodes.
 * It covers setting start and end points, selecting, cloning, comparing and editing contents, and
 * querying offsets, sizes and hit results. Because it is an IUnknown-based ComImport interface,
 * calls go through the native vtable in declaration order.
 */
namespace ComDataObjects;

using System.Runtime.InteropServices;

[ComImport]
[Guid("a6cf9075-15b3-11d2-932e-00805f8add32")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface DocumentHandle : DomRanges.ConnectionPoint {

    /// <summary>
    /// Members marked new redeclare the base interface's methods. A ComImport interface must list
    /// inherited methods first, in the base vtable order, or later slots shift and calls land on
    /// the wrong native method.
    /// </summary>
    new void SetStartBefore(BrowserEngineStrings.DisplayRect p0);

    new void SetEndBefore(BrowserEngineStrings.DisplayRect p0);

    new void SelectNode(BrowserEngineStrings.DisplayRect p0);

    new ushort GetNodeType();

    new DomRanges.ConnectionPoint Clone();

    new ComItemCollections.ItemCollection GetRect();

    new DomRanges.ConnectionPoint Collapse();

    new DomRanges.ConnectionPoint ExtractContents();

    new DomRanges.ConnectionPoint CloneContents();

    new DomRanges.ConnectionPoint DeleteContents();

    new SecurityContext GetRangeDocument();

    new DocumentHandle GetCommonAncestor();

    new DomRanges.ConnectionPoint CompareBoundary(DomRanges.ConnectionPoint p0, DomRanges.ConnectionPoint p1);

    new DomRanges.ConnectionPoint InsertRange(DomRanges.ConnectionPoint p0, DomRanges.ConnectionPoint p1);

    new DomRanges.ConnectionPoint SurroundContents(DomRanges.ConnectionPoint p0);

    new DomRanges.ConnectionPoint CloneRange(DomRanges.ConnectionPoint p0);

    /// <summary>
    /// IsCollapsed and HasContents return bool directly, and without PreserveSig a failing HRESULT
    /// from these calls surfaces as an exception.
    /// </summary>
    new bool IsCollapsed();

    new DomRanges.ConnectionPoint CollapseToStart(bool p0);

    new void Detach();

    new bool IsPointInRange(BrowserEngineStrings.DisplayRect p0, BrowserEngineStrings.DisplayRect p1);

    new void SetStartAfter(BrowserEngineStrings.DisplayRect p0);

    new void SetEndAfter(BrowserEngineStrings.DisplayRect p0);

    new void SelectNodeContents(BrowserEngineStrings.DisplayRect p0);

    new void SurroundNode(BrowserEngineStrings.DisplayRect p0);

    new bool HasContents();

    /// <summary>
    /// From here on the methods are this interface's own slots, placed after every inherited one,
    /// so members added in the middle would shift every later slot.
    /// </summary>
    nint GetOffset();

    nint GetLength();

    ShellViewInterop.IWindowBase GetBounds();

    ShellViewInterop.IWindowBase GetBoundsOf(BrowserEngineStrings.DisplayRect p0);

    nint GetIndex();

    DomRanges.ConnectionPoint FindItem(BrowserEngineStrings.DisplayRect p0);

    nint GetDepth(BrowserEngineStrings.DisplayRect p0);

    nint GetWidth(BrowserEngineStrings.DisplayRect p0);

    /// <summary>
    /// Takes two display rects, as do FindRange, ComputeRange and GetSpan below, and each of these
    /// returns a different kind of result.
    /// </summary>
    nint GetDistance(BrowserEngineStrings.DisplayRect p0, BrowserEngineStrings.DisplayRect p1);

    ComLinkNodes.LinkNode GetRange(BrowserEngineStrings.DisplayRect p0);

    nint GetHeight(BrowserEngineStrings.DisplayRect p0);

    ComItemCollections.ItemCollection GetRoot(BrowserEngineStrings.DisplayRect p0);

    DomRanges.ConnectionPoint ExpandNode(DomRanges.ConnectionPoint p0, bool p1);

    ShellViewInterop.IWindowBase FindRange(BrowserEngineStrings.DisplayRect p0, BrowserEngineStrings.DisplayRect p1);

    ComLinkNodes.LinkNode ComputeRange(BrowserEngineStrings.DisplayRect p0, BrowserEngineStrings.DisplayRect p1);

    ComItemCollections.ItemCollection GetSpan(BrowserEngineStrings.DisplayRect p0, BrowserEngineStrings.DisplayRect p1);

    ShellViewInterop.IWindowBase HitTest(BrowserEngineStrings.DisplayRect p0);
}
