/*
 * COM interface bound by IUnknown vtable position, so member order must match the native layout.
 * Without PreserveSig, a failing HRESULT surfaces as an exception. It groups state queries,
 * per-DataFormat entry handling, block reads, cursor movement, persistence and sink or host
 * attachment.
 */
using System;
using System.Runtime.InteropServices;

[ComImport, Guid("ac3c486c-69a1-4cbe-8f25-2ad20880eab3"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IDocumentHost
{
    void Close();
    bool IsLocked();
    IOptions GetSelection();
    long GetLength();
    int GetCount();
    void SetFormat(DataFormat p0);
    int GetFlags();
    void SetFlags(int p0);
    FormatEntry GetFormat(DataFormat p0);
    void RemoveItem(DataFormat p0);
    /// <summary>
    /// SizeParamIndex=1 tells the marshaller that p1 holds the element count of p0, so p1 must not
    /// exceed the array length.
    /// </summary>
    ReadResult ReadBlock([In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] FormatEntry[] p0, uint p1, ReadOptions p2);
    bool CanInsert(DataFormat p0);
    bool CanRemove(DataFormat p0);
    bool IsEmpty();
    void Reset();
    void Seek([In] int p0);
    void Flush();
    void Commit();
    /// <summary>
    /// LPStr marshals both names as null-terminated ANSI strings, so characters outside the current
    /// code page do not survive.
    /// </summary>
    void RenameEntry([In, MarshalAs(UnmanagedType.LPStr)] string p0, [In, MarshalAs(UnmanagedType.LPStr)] string p1);
    void AttachSink(DataFormat p0, int p1, IDocumentSink p2);
    /// <summary>
    /// p2 is typed as the namespace-qualified ComDocumentHost.IDocumentHost, a separate type from
    /// this global interface.
    /// </summary>
    void AttachHost(DataFormat p0, int p1, ComDocumentHost.IDocumentHost p2);
    void DeleteItem(DataFormat p0);
    DocumentItem Duplicate([In] int p0, DocumentItem p1);
    DocumentItem GetCurrent();
}
