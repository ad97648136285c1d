/*
 * Lays out a page that pairs a split container with two panels and two detail controls. It enables
 * or disables those controls to match this controller, hides the panels and details, and then runs
 * layout passes until panel visibility stops changing. After that it lays out each hosted control
 * and calls PPBqW9Cwe0i on each visible panel. The visible label from pageState is read before and
 * after, and a difference raises OnValueChanged(true).
 */
using System.Collections.Generic;
using System.Drawing;
using Hosting2;
using PageNavigation;
using Resources2;
using SplitContainerControls;
using LayoutContexts;
using zprC2Cff7yEmIn7oLFwY;

namespace ControlLayout
{
    internal class SplitterController : LayoutEngine
    {
        /// <summary>
        /// Shared with PageState(), which returns this same field, so label reads and visibility
        /// calls act on one object.
        /// </summary>
        private PageLayoutBase pageState;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return string.Concat(ResourceStrings.GetString2(238128), this.InternalValue);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Diagnostics.DebuggerStepThrough]
        public PageLayoutBase PageState()
        {
            return this.pageState;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Layout(LayoutContext context)
        {
            // The cast throws InvalidCastException if SplitContainer() returns any other type.
            wuTNDZffsReRHeITRNAM container = (wuTNDZffsReRHeITRNAM)this.SplitContainer();

            this.ParentContainer().Enabled = this.Enabled;
            this.Panel1().Enabled = this.Enabled;
            this.Panel2().Enabled = this.Enabled;
            this.LeftDetail().Enabled = this.Enabled;
            this.RightDetail().Enabled = this.Enabled;

            // The position is saved before any visibility changes, so each pass below restores the
            // same starting point.
            Point scrollPosition = container.c7fqx5Cqgli();
            // All four start hidden, so the loop shows only what the finished layout needs.
            this.Panel1().Visible = false;
            this.LeftDetail().Visible = false;
            this.Panel2().Visible = false;
            this.RightDetail().Visible = false;

            // The label is captured before refreshing so a change can be detected at the end.
            string label = this.pageState.GetVisibleLabel();
            this.PageState().RefreshPageVisibility();
            // This flag stays true for the whole loop and is cleared right after it.
            context.TkHqDeN0aKn().MURqsx7jH08(true);

            bool vertical;
            bool horizontal;
            bool changed;
            // Showing a panel shrinks the client area, which can change whether the other panel is
            // needed. The loop repeats until a pass changes nothing.
            do
            {
                changed = false;
                container.o91qxZnH1ZX(scrollPosition);
                this.SplitContainer().GetPreferredSize(context);
                this.BaseLayout(context);
                vertical = container.uSHqxRgRnJw();
                horizontal = container.NAMqxLGsZmk();

                if (vertical)
                {
                    // The value passed is the content height minus the visible height. For 500 and
                    // 300 that is 200.
                    changed = this.PageState().IsItemVisibleWithin(container.aPBqxgUdsIv().Height - this.SplitContainer().ClientSize.Height);
                }

                if (vertical != this.Panel1().Visible)
                {
                    this.Panel1().Visible = vertical;
                    this.LeftDetail().Visible = vertical;
                    changed = true;
                }

                if (horizontal != this.Panel2().Visible)
                {
                    this.Panel2().Visible = horizontal;
                    this.RightDetail().Visible = horizontal;
                    changed = true;
                }

                // XpHqWRyMrkX receives true only when both panels are shown.
                bool bothVisible = this.Panel1().Visible && this.Panel2().Visible;
                if (this.Panel2().XQiqWffA3xy() != bothVisible)
                {
                    this.Panel2().XpHqWRyMrkX(bothVisible);
                    changed = true;
                }
            }
            while (changed);

            context.TkHqDeN0aKn().MURqsx7jH08(false);
            using (IEnumerator<HostControl> enumerator = this.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    HostControl current = enumerator.Current;
                    // Each hosted control is laid out against its own client rectangle, after
                    // visibility has settled.
                    context.cjlqD3LeZFS(current.ClientRectangle);
                    current.Layout(context);
                }
            }

            if (vertical)
            {
                // Passes 0, the content height minus 1, a step of 1, the visible height and the
                // current Y offset.
                this.Panel1().PPBqW9Cwe0i(0, container.aPBqxgUdsIv().Height - 1, 1, this.SplitContainer().ClientSize.Height, this.SplitContainer().cbuqxo6UOpo().Y);
            }

            if (horizontal)
            {
                this.Panel2().PPBqW9Cwe0i(0, this.SplitContainer().aPBqxgUdsIv().Width - 1, 1, this.SplitContainer().ClientSize.Width, this.SplitContainer().cbuqxo6UOpo().X);
            }

            // The event fires only when the label actually differs.
            if (!label.Equals(this.pageState.GetVisibleLabel()))
            {
                this.OnValueChanged(true);
            }
        }
    }
}
