/*
 * Tab page that, under visual styles, answers its child controls' colour messages itself. It sets
 * a transparent text background and returns a hollow brush, so static and edit children draw over
 * the themed page instead of a solid fill. Every other message goes to the base handler.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Diagnostics2;
namespace App.Tabs
{
    internal class CustomTabPage : TabPage
    {
        /// <summary>
        /// Sent by child controls before painting; WParam holds the child's device context.
        /// </summary>
        private const int WM_CTLCOLOREDIT = 0x0133;
        private const int WM_CTLCOLORSTATIC = 0x0138;
        private const int TRANSPARENT = 1;
        /// <summary>
        /// Stock object index for a brush that paints nothing.
        /// </summary>
        private const int NULL_BRUSH = 5;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CustomTabPage()
        {
            Startup2.Log();
        }


        [DllImport("gdi32")]
        private static extern int SetBkMode(IntPtr hdc, int mode);
        [DllImport("gdi32")]
        private static extern IntPtr GetStockObject(int index);

        protected override void WndProc(ref Message a)
        {
            if (IsVisualStylesEnabled() && (a.Msg == WM_CTLCOLORSTATIC || a.Msg == WM_CTLCOLOREDIT))
            {
                SetBkMode(a.WParam, TRANSPARENT);
                // The returned brush becomes the child's background brush; a stock object needs no
                // deletion.
                a.Result = GetStockObject(NULL_BRUSH);
                return;
            }

            base.WndProc(ref a);
        }


        internal static bool IsVisualStylesEnabled()
        {
            return Application.RenderWithVisualStyles;
        }
    }
}
