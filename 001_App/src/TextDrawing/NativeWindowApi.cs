using System;
using System.Runtime.InteropServices;

namespace TextDrawing
{
    /// <summary>
    /// The gdi32/uxtheme/user32 entry points used to draw glowing caption text into a memory bitmap.
    /// They exist only on Windows: under Mono a call throws DllNotFoundException or
    /// EntryPointNotFoundException, which the callers catch and then draw with plain Graphics.
    /// </summary>
    public static class NativeWindowApi
    {
        /// <summary>BITMAPINFOHEADER (a class, so it is passed by reference).</summary>
        [StructLayout(LayoutKind.Sequential)]
        public class BufferedPaintParams
        {
            public int biSize;
            public int biWidth;
            public int biHeight;
            public short biPlanes;
            public short biBitCount;
            public int biCompression;
            public int biSizeImage;
            public int biXPelsPerMeter;
            public int biYPelsPerMeter;
            public int biClrUsed;
            public int biClrImportant;
        }

        /// <summary>RECT.</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct TextBounds
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        /// <summary>DTTOPTS.</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct TextDrawOptions
        {
            public int dwSize;
            public int dwFlags;
            public int crText;
            public int crBorder;
            public int crShadow;
            public int iTextShadowType;
            public int ptShadowOffsetX;
            public int ptShadowOffsetY;
            public int iBorderSize;
            public int iFontPropId;
            public int iColorPropId;
            public int iStateId;
            public bool fApplyOverlay;
            public int iGlowSize;
            public IntPtr pfnDrawTextCallback;
            public IntPtr lParam;
        }

        [DllImport("gdi32.dll", SetLastError = true)]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateDIBSection(IntPtr hdc, BufferedPaintParams pbmi, uint iUsage, int ppvBits, IntPtr hSection, uint dwOffset);

        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);

        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(IntPtr hdc, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteDC(IntPtr hdc);

        [DllImport("uxtheme.dll", CharSet = CharSet.Unicode)]
        public static extern int DrawThemeTextEx(IntPtr hTheme, IntPtr hdc, int iPartId, int iStateId, string text, int iCharCount, int dwFlags, ref TextBounds pRect, ref TextDrawOptions pOptions);

        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>Shows a window without activating it; where user32 is missing it does nothing.</summary>
        public static bool mdhr7vjtdQQ(IntPtr hWnd, int nCmdShow)
        {
            try
            {
                return ShowWindow(hWnd, nCmdShow);
            }
            catch (DllNotFoundException)
            {
                return false;
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
        }
    }
}
