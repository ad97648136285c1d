/*
 * COM interface for a document range, extending BindContext and bound by IUnknown vtable position,
 * so member order must match the native layout. Formatting setters take a DataFormat, or a
 * MimeText for colors, beside start-position access, insertion, comparison, text search, cloning
 * and range setting.
 */
using System;
using System.Runtime.InteropServices;
using ComBindContexts;
using ComDataFormats;

[ComImport, Guid("07a22cc0-0ce5-11d3-9331-00104ba0fd40"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IDocumentRange : BindContext
{
    void SetBold(DataFormat p0);
    void SetItalic(DataFormat p0);
    void SetUnderline(DataFormat p0);
    void SetForeColor(MimeText p0);
    void SetBackColor(MimeText p0);
    void SetFontName(DataFormat p0);
    void SetFontSize(DataFormat p0);
    void SetAlignment(DataFormat p0);
    void SetIndent(DataFormat p0);
    void SetSpacing(DataFormat p0);
    void SetPassword(DataFormat p0);
    void SetHighlight(DataFormat p0);
    void SetStrike(DataFormat p0);
    void SetSuperscript(DataFormat p0);
    void SetSubscript(DataFormat p0);
    int GetStart();
    void SetStart(int p0);
    void InsertBefore(DataFormat p0);
    void InsertAfter(DataFormat p0);
    /// <summary>
    /// This overloads object.Equals rather than overriding it; only calls whose argument is
    /// statically typed IDocumentRange reach this COM method.
    /// </summary>
    bool Equals(IDocumentRange p0);
    /// <summary>
    /// LPStr marshals the search text as a null-terminated ANSI string.
    /// </summary>
    bool FindText([MarshalAs(UnmanagedType.LPStr)] string p0);
    IDocumentRange Clone();
    void SetRange(DataFormat p0, DataFormat p1);
    void SetTextColor(MimeText p0);
    void SetLinkColor(MimeText p0);
    void SetShadingColor(MimeText p0);
}
