using System;
using System.Runtime.InteropServices;

namespace NativeInterop2
{
    /// <summary>
    /// user32 calls for the toolkit's overlay windows. They exist only on Windows: under Mono the
    /// call fails and the window is shown through Windows Forms instead.
    /// </summary>
    public static class NativeWindow
    {
        [DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// Shows a window the given way (4: without activating it).
        /// </summary>
        public static bool yxGsObib6Q4(IntPtr hWnd, int nCmdShow)
        {
            try
            {
                return ShowWindow(hWnd, nCmdShow);
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
            System.Windows.Forms.Control control = System.Windows.Forms.Control.FromHandle(hWnd);
            if (control == null)
                return false;
            control.Visible = nCmdShow != 0;
            return true;
        }
    }
}
