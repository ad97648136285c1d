/*
 * Declares a COM editor-view interface for zoom, scroll, line count, selection, range, bounds,
 * focus index, caret and read-only or modified state.
 */
using System;
using System.Runtime.InteropServices;
using BrowserEngineStrings;
using ShellViewInterop;

namespace ComEditorView
{

    [Guid("7F142F9A-FBA7-4949-93D6-CF08A974AC51")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEditorView
    {
        /// <summary>
        /// Without PreserveSig, each managed return value is the native method's trailing retval
        /// parameter, and a failing HRESULT throws COMException.
        /// </summary>
        int GetZoomLevel();

        int GetScrollX();

        int GetScrollY();

        int GetLineCount();

        IWindowBase GetSelection();

        void SetRange(DisplayRect p0);

        void SetBounds(DisplayRect p0);

        int GetFocusIndex();

        void SetFocusIndex(int p0);

        void SetAnchor(DisplayRect p0);

        void SetCaret(DisplayRect p0);

        void Blur();

        void Focus();

        void SetReadOnly(bool p0);

        bool IsReadOnly();

        void SetModified(bool p0);
    }
}
