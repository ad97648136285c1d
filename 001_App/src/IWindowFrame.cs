/*
 * IUnknown-based COM interface for a window's position, size, focus, visibility, title and site
 * window handle; member order sets the vtable slots.
 */
using System.Runtime.InteropServices;

[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("3e5432cd-9568-4bd1-8cbe-d50aba110743")]
public interface IWindowFrame
{
    void SetDimensions(uint flags, int x, int y, int cx, int cy);

    void GetDimensions(uint flags, ref int x, ref int y, ref int cx, ref int cy);

    void SetFocus();

    bool GetVisibility();

    void SetVisibility(bool visibility);

    /// <summary>
    /// Titles marshal as null-terminated UTF-16 strings.
    /// </summary>
    [return: MarshalAs(UnmanagedType.LPWStr)]
    string GetTitle();

    void SetTitle([MarshalAs(UnmanagedType.LPWStr)] string title);

    nint GetSiteWindow();
}
