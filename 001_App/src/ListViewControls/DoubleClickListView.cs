/*
 * Raises a left-button double-click event from one window message, using the pointer position
 * packed in its LParam; all other messages go to the base ListView handler.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace ListViewControls
{
    internal class DoubleClickListView : ListView
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WndProc(ref Message message)
        {
            IntPtr position;
            int x;
            if (IsEnabled())
            {
                // 4343-3828 is 515; a message with that id is handled here and never reaches
                // base.WndProc, so the base ListView does not process it.
                if (message.Msg == (4343-3828))
                {
                    position = message.LParam;
                    x = (short)(int)(IntPtr)position;
                }
                else
                {
                    if (IsDisabled())
                    {
                        return;
                    }
                    base.WndProc(ref message);
                    return;
                }
                // Both 16-bit halves are cast to short so negative coordinates keep their sign,
                // e.g. LParam 0x0014FFFF gives x = -1, y = 20.
                int y = (short)((int)(IntPtr)position >> 16);
                this.OnMouseDoubleClick(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsEnabled()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DoubleClickListView()
        {
            Diagnostics2.Startup2.Log();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDisabled()
        {
            return false;
        }
    }
}
