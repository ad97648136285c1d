/*
 * Hosts one spin button in a split panel, adjusting its layout and drawing for whichever button
 * kind it is. Layout hands a trimmed rectangle to the context for the base layout, then restores
 * the full bounds and stores them as ClientRectangle. RenderAfter draws the matching glyph into
 * that ClientRectangle. The two protected raisers pass mouse input on through this control's own
 * events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PaintContexts;
using Resources2;
using SplitContainers;
using LayoutContexts;

namespace SpinnerControls
{
    public partial class SpinButtonControl : SplitPanelControl
    {
        /// <summary>
        /// Selects both the one-pixel layout trim and the glyph drawn; a value outside the three
        /// handled cases gets neither.
        /// </summary>
        private SpinButton spinButton;
        private n80fxRe1wx6Adb2Jg4K.ButtonRenderer buttonRenderer;

        public event EventHandler ButtonClick;
        public event MouseEventHandler ButtonMouseDown;

        public override string ToString()
        {
            return ResourceStrings.GetString2(274590) + eBq0y6nH1qM;
        }

        public override Size GetPreferredSize(LayoutContext context)
        {
            // Width tracks the system scroll bar width less two pixels, e.g. 17 gives 15; the
            // height is 0.
            return new Size(SystemInformation.VerticalScrollBarWidth - 2, 0);
        }

        public override void Layout(LayoutContext context)
        {
            if (context == null)
                throw new ArgumentNullException(ResourceStrings.GetString2(252886));

            Rectangle bounds = context.YHbqDUvIfyB();

            // With bounds (0,0,15,20): DropDown gives (0,1,15,18), Up gives (0,1,15,19) and Down
            // gives (0,0,15,19).
            switch (spinButton)
            {
                    case SpinButton.DropDown:
                    context.cjlqD3LeZFS(new Rectangle(
                        bounds.X, bounds.Y + 1,
                        bounds.Width, bounds.Height - 2));
                    break;

                    case SpinButton.Up:
                    context.cjlqD3LeZFS(new Rectangle(
                        bounds.X, bounds.Y + 1,
                        bounds.Width, bounds.Height - 1));
                    break;

                    case SpinButton.Down:
                    context.cjlqD3LeZFS(new Rectangle(
                        bounds.X, bounds.Y,
                        bounds.Width, bounds.Height - 1));
                    break;
            }

            // The trimmed rectangle applies only to the base layout; the original bounds are
            // passed back right after it.
            base.Layout(context);
            context.cjlqD3LeZFS(bounds);
            // The untrimmed bounds become the area RenderAfter draws the glyph into.
            ClientRectangle = bounds;
        }

        public override void RenderAfter(PaintContext context)
        {
            // Each glyph is drawn with the current item's lSDW5hQ4qmX value and the control's
            // State.
            switch (spinButton)
            {
                    case SpinButton.DropDown:
                    context.k0YqDZ2vUwq().RenderGlyph.DrawInputControlDropDownGlyph(
                        context, ClientRectangle, GetCurrentItem().lSDW5hQ4qmX(), State);
                    break;

                    case SpinButton.Up:
                    context.k0YqDZ2vUwq().RenderGlyph.DrawInputControlNumericUpGlyph(
                        context, ClientRectangle, GetCurrentItem().lSDW5hQ4qmX(), State);
                    break;

                    case SpinButton.Down:
                    context.k0YqDZ2vUwq().RenderGlyph.DrawInputControlNumericDownGlyph(
                        context, ClientRectangle, GetCurrentItem().lSDW5hQ4qmX(), State);
                    break;
            }
        }

        protected void RaiseButtonClick(object sender, MouseEventArgs e)
        {
            // The incoming sender is dropped and this control is raised as sender; with no
            // subscribers the call does nothing.
            if (ButtonClick != null)
                ButtonClick(this, e);
        }

        protected void RaiseButtonMouseDown(object sender, MouseEventArgs e)
        {
            // Same pattern as RaiseButtonClick: the sender becomes this control, and nothing
            // happens without subscribers.
            if (ButtonMouseDown != null)
                ButtonMouseDown(this, e);
        }
    }
}
