/*
 * A tool strip with the same WM_MOUSEACTIVATE handling as the menu strip. After base handling, an
 * answer of 2 (activate and discard the click) becomes 1, so the first click acts on the strip.
 * The flag starts false, so nothing changes until the caller sets it.
 */
namespace CustomStrips
{
    using System;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;

    public class NoActivateToolStrip : ToolStrip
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
            if (!noActivate)
            {
                return;
            }
            // Returns unless the message is WM_MOUSEACTIVATE (33) and the base answered 2.
            if (a.Msg != 33L || !(a.Result == ToIntPtr(2L)))
            {
                return;
            }
            a.Result = ToIntPtr(1L);
        }

        /// <summary>
        /// Wraps a plain cast to IntPtr, used for both values compared and assigned above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IntPtr ToIntPtr(long a)
        {
            return (IntPtr)a;
        }
    }
}
