/*
 * COM interface bound by IUnknown vtable position, so member order must match the native layout;
 * it covers status text, web browser access, chrome flags, sizing and modal handling.
 */
using System;
using System.Runtime.InteropServices;

[ComImport, Guid("ba434c60-9d52-11d3-afb0-00a024ffc08c"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IBrowserWindow
{
    /// <summary>
    /// LPWStr marshals p1 as a pointer to a null-terminated UTF-16 string.
    /// </summary>
    void SetStatus(int p0, [MarshalAs(UnmanagedType.LPWStr)] string p1);
    IWebBrowser GetWebBrowser();
    void SetWebBrowser(IWebBrowser p0);
    int GetChromeFlags();
    void SetChromeFlags(int p0);
    void DestroyBrowserWindow();
    void SizeBrowserTo(int p0, int p1);
    void ShowAsModal();
    bool IsWindowModal();
    void ExitModalEventLoop(int p0);
}
