/*
 * Lays out a split view together with two scrollbar hosts and two page entries, keeping their
 * enabled and visible state in step with it. Layout first hides both panels and their details. It
 * then repeatedly restores the splitter, measures and runs the base layout, showing each panel
 * only when the split view reports it can be shown, until visibility and the separator stop
 * changing. After that it lays out each hosted child and feeds the split view's content size,
 * client size and scroll position into the scrollbar ranges. Panel visibility events push state
 * back into the split view, splitter moves are forwarded as ContentChanged, and Dispose detaches
 * these handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bars;
using Container.Controls;
using Hosting2;
using LayoutPanels;
using Layouting;
using Pages;
using Rendering.Borders;
using Resources2;
using ScrollBars;
using Site;
using SplitViews;
using Ui.Layout;
using Utilities;

namespace SplitContainerControls
{
    public class LayoutEngine : DockLayoutPanel
    {
        private ControlContainer parentContainer;
        private SplitView splitView;
        private ScrollBarHost panel1;
        private ScrollBarHost panel2;
        private PageEntry leftDetail;
        private PageEntry rightDetail;
        /// <summary>
        /// Optional listener: when it is null, the visibility handlers still update the split view
        /// but skip the notification and the refresh.
        /// </summary>
        private StyleOwner valueChanged;
        /// <summary>
        /// Cached orientation, so SetVertical writes the split view's Orientation only when the
        /// value actually changes.
        /// </summary>
        private bool vertical;

        public event EventHandler ContentChanged;

        protected override void Dispose(bool disposing)
        {
            // Handlers are detached only when disposing is true, and before the base class runs
            // its own disposal.
            if (disposing)
            {
                SplitContainer().SplitterMoved -= OnSplitterMoved;
                Panel1().VisibilityChanged -= OnPanel1VisibilityChanged;
                Panel2().VisibilityChanged -= OnPanel2VisibilityChanged;
            }
            base.Dispose(disposing);
        }

        public override string ToString()
        {
            return string.Concat(ResourceStrings.GetString2(277050), Title);
        }

        public void AddControl(Control control)
        {
            ParentContainer().AddControl(control);
        }

        public void SwapControls(Control first, Control second)
        {
            ContextChecks.Release(second);
            ContextChecks.Replace(first, second);
        }

        public void SetVertical(bool value)
        {
            if (vertical == value)
                return;
            vertical = value;
            SplitContainer().Orientation = ToOrientation(value);
        }

        public bool IsVertical()
        {
            return vertical;
        }

        public void ApplyDetailState(BorderStyle2 style)
        {
            LeftDetail().ApplyBorderStyle(style);
            RightDetail().ApplyBorderStyle(style);
        }

        public bool IsSplitterLocked()
        {
            return SplitContainer().IsSplitterFixed();
        }

        public void SetSplitterLocked(bool value)
        {
            SplitContainer().SetSplitterFixed(value);
        }

        /// <summary>
        /// The caller's extent across the split is replaced: a vertical split takes the split
        /// view's client width, a horizontal one its client height. For example, bounds
        /// (0,0,50,300) on a vertical split with client width 400 become (0,0,400,300).
        /// </summary>
        public void SetSplitBounds(Rectangle bounds)
        {
            if (IsVertical())
                bounds.Width = SplitContainer().ClientWidth;
            else
                bounds.Height = SplitContainer().ClientHeight;
            SplitContainer().ApplyBounds(bounds);
        }

        public override void Layout(LayoutContext context)
        {
            // Every part is given the engine's Enabled state before measuring, so they always
            // match it.
            ParentContainer().Enabled = Enabled;
            Panel1().Enabled = Enabled;
            Panel2().Enabled = Enabled;
            LeftDetail().Enabled = Enabled;
            RightDetail().Enabled = Enabled;

            // The location is read once, so every pass of the loop below starts from the same
            // splitter position.
            Point splitterLocation = SplitContainer().GetSplitterLocation();
            // Both panels start hidden, so the loop shows each one only when the split view
            // reports that it can be shown.
            LeftDetail().Visible = Panel1().Visible = false;
            RightDetail().Visible = Panel2().Visible = false;
            // Measuring stays on for the whole loop and is turned off before the children get
            // their final layout.
            context.Settings().SetMeasuring(true);

            bool panel1Visible;
            bool panel2Visible;
            bool changed;
            // The loop repeats while a pass changed a panel's visibility or the separator, so
            // every change is measured again. For example, pass one shows both panels and turns on
            // the separator, and pass two finds nothing new and ends the loop.
            do
            {
                changed = false;
                SplitContainer().SetSplitterLocation(splitterLocation);
                SplitContainer().GetPreferredSize(context);
                base.Layout(context);
                panel1Visible = SplitContainer().CanShowPanel1();
                panel2Visible = SplitContainer().CanShowPanel2();

                if (panel1Visible != Panel1().Visible)
                {
                    Panel1().Visible = panel1Visible;
                    LeftDetail().Visible = panel1Visible;
                    changed = true;
                }
                if (panel2Visible != Panel2().Visible)
                {
                    Panel2().Visible = panel2Visible;
                    RightDetail().Visible = panel2Visible;
                    changed = true;
                }

                // Panel2's separator is shown only when both panels are visible.
                bool bothVisible = Panel1().Visible && Panel2().Visible;
                if (Panel2().IsSeparatorShown() != bothVisible)
                {
                    Panel2().SetSeparatorShown(bothVisible);
                    changed = true;
                }
            } while (changed);

            context.Settings().SetMeasuring(false);
            // With measuring off, each hosted child is laid out in its own client rectangle.
            foreach (HostControl control in this)
            {
                context.SetBounds(control.ClientRectangle);
                control.Layout(context);
            }

            // Uses the last pass's result, which matches Panel1().Visible once the loop ends. The
            // vertical range runs from 0 to content height minus 1, with the page set to the
            // client height; for example, content 500 and client 200 give 0–499 with page 200.
            if (panel1Visible)
                Panel1().SetScrollValues(0, SplitContainer().GetContentSize().Height - 1, 1, SplitContainer().ClientSize.Height, SplitContainer().GetScrollPosition().Y);
            // Horizontal counterpart of the range above, built from the content width, client
            // width and scroll X.
            if (panel2Visible)
                Panel2().SetScrollValues(0, SplitContainer().GetContentSize().Width - 1, 1, SplitContainer().ClientSize.Width, SplitContainer().GetScrollPosition().X);
        }

        public ControlContainer ParentContainer()
        {
            return parentContainer;
        }

        public SplitView SplitContainer()
        {
            return splitView;
        }

        public ScrollBarHost Panel1()
        {
            return panel1;
        }

        public ScrollBarHost Panel2()
        {
            return panel2;
        }

        public PageEntry LeftDetail()
        {
            return leftDetail;
        }

        public PageEntry RightDetail()
        {
            return rightDetail;
        }

        /// <summary>
        /// Runs the base layout directly, without the visibility loop in Layout.
        /// </summary>
        protected void BaseLayout(LayoutContext context)
        {
            base.Layout(context);
        }

        /// <summary>
        /// Wraps the value in BoundsEventArgs and does nothing when no listener is set.
        /// </summary>
        protected void OnValueChanged(bool value)
        {
            if (valueChanged != null)
                valueChanged.Invoke(this, new BoundsEventArgs(value));
        }

        private BarOrientation ToOrientation(bool isVertical)
        {
            if (isVertical)
                return BarOrientation.Vertical;
            return BarOrientation.Horizontal;
        }

        /// <summary>
        /// The split view is updated on every event, but notifying and refreshing the hosted
        /// control happen only when a listener exists.
        /// </summary>
        private void OnPanel1VisibilityChanged(object sender, EventArgs e)
        {
            SplitContainer().SetPanel1State(Panel1().GetVisibleState());
            if (valueChanged != null)
            {
                OnValueChanged(true);
                ParentContainer().GetHostedControl().Refresh();
            }
        }

        /// <summary>
        /// Same as the Panel1 handler, applied to Panel2.
        /// </summary>
        private void OnPanel2VisibilityChanged(object sender, EventArgs e)
        {
            SplitContainer().SetPanel2State(Panel2().GetVisibleState());
            if (valueChanged != null)
            {
                OnValueChanged(true);
                ParentContainer().GetHostedControl().Refresh();
            }
        }

        private void OnSplitterMoved(object sender, EventArgs e)
        {
            // Passes on the incoming sender and arguments unchanged rather than substituting this
            // engine.
            if (ContentChanged != null)
                ContentChanged(sender, e);
        }
    }
}
