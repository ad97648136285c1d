/*
 * A status strip with the same WM_MOUSEACTIVATE handling as the menu and tool strips: a base
 * answer of 2 (activate and discard the click) becomes 1 (activate and pass the click on). Unlike
 * those strips, it turns the flag on and applies its layout settings in its constructor.
 */
namespace CustomStatusBars
{
    using System;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;

    public partial class NoActivateStatusStrip : StatusStrip
    {
        private bool noActivate;

        public bool NoActivate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.noActivate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.noActivate = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WndProc(ref Message a)
        {
            // The base handler runs first, so the result checked below is the one it produced.
            base.WndProc(ref a);
            if (!this.noActivate)
            {
                return;
            }
            if (a.Msg != 33L)
            {
                return;
            }
            // Other activation answers pass through unchanged; only the click-discarding one is
            // rewritten.
            if (a.Result == (IntPtr)2L)
            {
                a.Result = (IntPtr)1L;
            }
        }

        /// <summary>
        /// Logs through the diagnostics hook, turns the flag on, then applies the layout settings,
        /// so a new strip is already in click-through mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NoActivateStatusStrip()
        {
            Initialize();
            noActivate = true;
            ApplyStripSettings(this);
        }

        /// <summary>
        /// The strip keeps the toolkit's look: no sizing grip, items laid out in one row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyStripSettings(object a)
        {
            ((StatusStrip)a).SizingGrip = false;
            ((StatusStrip)a).LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
        }

        /// <summary>
        /// Shares the diagnostic call used by the startup initializer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            Diagnostics2.Startup2.Log();
        }
    }
}
