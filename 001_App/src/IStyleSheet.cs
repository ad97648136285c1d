/*
 * COM interface extending ClientSite and bound by IUnknown vtable order; setters take a
 * DisplayRect, and getters return a weight, a parent, a style store and a window.
 */
using System;
using System.Runtime.InteropServices;
using TextStores;
using BrowserEngineStrings;
using ComClientSites;

[ComImport, Guid("a6cf90bf-15b3-11d2-932e-00805f8add32"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IStyleSheet : ClientSite
{
    ushort GetWeight();
    void SetColor(DisplayRect p0);
    void SetBorder(DisplayRect p0);
    /// <summary>
    /// The return type is the namespace-qualified ComBrowserWindow.IBrowserWindow, not the global
    /// IBrowserWindow interface.
    /// </summary>
    ComBrowserWindow.IBrowserWindow GetFont();
    ClientSite GetParent();
    void SetFont(DisplayRect p0);
    void SetMargin(DisplayRect p0);
    ITextStore GetStyle();
}
