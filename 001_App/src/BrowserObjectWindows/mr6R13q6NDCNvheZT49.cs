using System;

namespace BrowserObjectWindows
{
    /// <summary>
    /// The window of the browser object, parented to the browser site.
    /// </summary>
    public interface mr6R13q6NDCNvheZT49
    {
        void vhKWRi1lvhV(IntPtr parentWindow, IntPtr parentWidget, int x, int y, int cx, int cy);

        void RiCWRF269k8();

        void Destroy();

        void SetVisibility(bool visibility);

        void Fw0WRsR6enF(int x, int y, int cx, int cy, bool repaint);
    }
}
