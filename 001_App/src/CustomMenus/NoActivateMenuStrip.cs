/*
 * A menu strip that, while its flag is set, lets the click that activates its window also reach
 * the strip. After normal handling of WM_MOUSEACTIVATE (33), it turns an answer of
 * MA_ACTIVATEANDEAT (2) into MA_ACTIVATE (1).
 */
namespace CustomMenus
{
    using System;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;

    public class NoActivateMenuStrip : MenuStrip
    {
        private bool noActivate;

        public bool NoActivate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return noActivate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                noActivate = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WndProc(ref Message a)
        {
            base.WndProc(ref a);
            // Only WM_MOUSEACTIVATE is changed, and only while the flag is set; every other
            // message keeps the result the base gave it.
            if (!noActivate || a.Msg != 33L)
            {
                return;
            }
            if (!(a.Result == (IntPtr)2L))
            {
                return;
            }
            a.Result = (IntPtr)1L;
        }
    }
}
