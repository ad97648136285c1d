namespace Messaging2
{
    /// <summary>The window messages the hit testers filter (Win32 values).</summary>
    public enum WindowMessage
    {
        WM_LBUTTONDOWN = 0x201,
        WM_RBUTTONDOWN = 0x204,
        WM_MBUTTONDOWN = 0x207,
        WM_XBUTTONDOWN = 0x20B,
        WM_NCLBUTTONDOWN = 0xA1,
        WM_NCRBUTTONDOWN = 0xA4,
        WM_NCMBUTTONDOWN = 0xA7,
        WM_NCXBUTTONDOWN = 0xAB,
        WM_MOUSEMOVE = 0x200,
        WM_KEYDOWN = 0x100,
    }
}
