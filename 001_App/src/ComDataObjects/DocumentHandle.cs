namespace ComDataObjects;

using System.Runtime.InteropServices;

/// <summary>
/// A derived ComImport interface has to redeclare every base member. The "new" members fill the
/// base vtable slots in base order. Reordering them or dropping one shifts every slot after it.
/// </summary>
[ComImport]
[Guid("a6cf9075-15b3-11d2-932e-00805f8add32")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface DocumentHandle : DomRanges.ConnectionPoint {

    /// <summary>
    /// This run of "new" members ends at HasContents. The members after HasContents are this
    /// interface's own slots.
    /// </summary>
    new void SetStartBefore(BEOOZc8FVL8tgvASKTV.DisplayRect p0);

    new void SetEndBefore(BEOOZc8FVL8tgvASKTV.DisplayRect p0);

    new void SelectNode(BEOOZc8FVL8tgvASKTV.DisplayRect p0);

    new ushort GetNodeType();

    new DomRanges.ConnectionPoint Clone();

    new SdNsXuRIydWTe928spZ.ItemCollection GetRect();

    new DomRanges.ConnectionPoint Collapse();

    new DomRanges.ConnectionPoint ExtractContents();

    new DomRanges.ConnectionPoint CloneContents();

    new DomRanges.ConnectionPoint DeleteContents();

    new SecurityContext GetRangeDocument();

    /// <summary>
    /// Unlike the other range results, this returns the derived type.
    /// </summary>
    new DocumentHandle GetCommonAncestor();

    new DomRanges.ConnectionPoint CompareBoundary(DomRanges.ConnectionPoint p0, DomRanges.ConnectionPoint p1);

    new DomRanges.ConnectionPoint InsertRange(DomRanges.ConnectionPoint p0, DomRanges.ConnectionPoint p1);

    new DomRanges.ConnectionPoint SurroundContents(DomRanges.ConnectionPoint p0);

    new DomRanges.ConnectionPoint CloneRange(DomRanges.ConnectionPoint p0);

    new bool IsCollapsed();

    new DomRanges.ConnectionPoint CollapseToStart(bool p0);

    new void Detach();

    new bool IsPointInRange(BEOOZc8FVL8tgvASKTV.DisplayRect p0, BEOOZc8FVL8tgvASKTV.DisplayRect p1);

    new void SetStartAfter(BEOOZc8FVL8tgvASKTV.DisplayRect p0);

    new void SetEndAfter(BEOOZc8FVL8tgvASKTV.DisplayRect p0);

    new void SelectNodeContents(BEOOZc8FVL8tgvASKTV.DisplayRect p0);

    new void SurroundNode(BEOOZc8FVL8tgvASKTV.DisplayRect p0);

    new bool HasContents();

    /// <summary>
    /// nint values are pointer-sized: 4 bytes in a 32-bit process, 8 in a 64-bit one.
    /// </summary>
    nint GetOffset();

    nint GetLength();

    ShellViewInterop.IWindowBase GetBounds();

    ShellViewInterop.IWindowBase GetBoundsOf(BEOOZc8FVL8tgvASKTV.DisplayRect p0);

    nint GetIndex();

    DomRanges.ConnectionPoint FindItem(BEOOZc8FVL8tgvASKTV.DisplayRect p0);

    nint GetDepth(BEOOZc8FVL8tgvASKTV.DisplayRect p0);

    nint GetWidth(BEOOZc8FVL8tgvASKTV.DisplayRect p0);

    nint GetDistance(BEOOZc8FVL8tgvASKTV.DisplayRect p0, BEOOZc8FVL8tgvASKTV.DisplayRect p1);

    RuRxlSRbdZ5hWbNsOvT.LinkNode GetRange(BEOOZc8FVL8tgvASKTV.DisplayRect p0);

    nint GetHeight(BEOOZc8FVL8tgvASKTV.DisplayRect p0);

    SdNsXuRIydWTe928spZ.ItemCollection GetRoot(BEOOZc8FVL8tgvASKTV.DisplayRect p0);

    DomRanges.ConnectionPoint ExpandNode(DomRanges.ConnectionPoint p0, bool p1);

    ShellViewInterop.IWindowBase FindRange(BEOOZc8FVL8tgvASKTV.DisplayRect p0, BEOOZc8FVL8tgvASKTV.DisplayRect p1);

    RuRxlSRbdZ5hWbNsOvT.LinkNode ComputeRange(BEOOZc8FVL8tgvASKTV.DisplayRect p0, BEOOZc8FVL8tgvASKTV.DisplayRect p1);

    SdNsXuRIydWTe928spZ.ItemCollection GetSpan(BEOOZc8FVL8tgvASKTV.DisplayRect p0, BEOOZc8FVL8tgvASKTV.DisplayRect p1);

    ShellViewInterop.IWindowBase HitTest(BEOOZc8FVL8tgvASKTV.DisplayRect p0);
}
