/*
 * Declares a COM interface for a text range given by start and end nodes plus offsets, with
 * methods to move, select, compare, copy and replace it.
 */
namespace ComTextRanges;

using System.Runtime.InteropServices;

[ComImport]
[Guid("a6cf90ce-15b3-11d2-932e-00805f8add32")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ITextRangeAccess {

    DomRanges.ConnectionPoint GetRangeStart();

    int GetRangeStartOffset();

    DomRanges.ConnectionPoint GetRangeEnd();

    int GetRangeEndOffset();

    bool IsCollapsed();

    DomRanges.ConnectionPoint GetRangeText();

    /// <summary>
    /// Setting an end takes a node and an int offset, while the node-only variants below take no
    /// offset.
    /// </summary>
    void SetRangeStart(DomRanges.ConnectionPoint p0, int p1);

    void SetRangeEnd(DomRanges.ConnectionPoint p0, int p1);

    void SetRangeStartNode(DomRanges.ConnectionPoint p0);

    void SetRangeEndNode(DomRanges.ConnectionPoint p0);

    void SelectNode(DomRanges.ConnectionPoint p0);

    void SelectNodeContents(DomRanges.ConnectionPoint p0);

    void SetVisible(bool p0);

    void CompareRange(DomRanges.ConnectionPoint p0);

    void MoveToRange(DomRanges.ConnectionPoint p0);

    /// <summary>
    /// Takes another range of this same interface type and returns a short, and a failing HRESULT
    /// here becomes an exception.
    /// </summary>
    short Find(ushort p0, ITextRangeAccess p1);

    void Collapse();

    DomRanges.ConnectionPoint Duplicate();

    DomRanges.ConnectionPoint Clone();

    void InsertRange(DomRanges.ConnectionPoint p0);

    void ReplaceRange(DomRanges.ConnectionPoint p0);

    ITextRangeAccess GetEnclosingRange();

    void ToString(BrowserEngineStrings.DisplayRect p0);

    void ApplyChanges();
}
