/*
 * Declares a COM interface without PreserveSig, so a failing HRESULT surfaces as an exception.
 * GetNext returns another INavigableNode, which lets a chain of nodes be walked.
 */
using System;
using System.Runtime.InteropServices;
using BrowserEngineStrings;
using DomRanges;

[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("a6cf9080-15b3-11d2-932e-00805f8add32")]
public interface INavigableNode
{
    void Attach(DisplayRect rect);

    bool IsVisible();

    void SetVisible(bool visible);

    ConnectionPoint GetSettings();

    INavigableNode GetNext();

    void Detach(DisplayRect rect);

    void GetTitle(DisplayRect rect);

    ComLocking.IByteRangeLock GetLayout();
}
