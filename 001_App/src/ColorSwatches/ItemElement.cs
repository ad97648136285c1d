/*
 * Draws one color swatch inside a drop-down color picker. Layout stores the display rectangle from
 * the layout context, and RenderBefore fills a slightly inset part of it with the swatch color.
 * RenderAfter picks border and back colors from the source's themes according to the element state
 * and whether this swatch matches the picker's selected color, then draws a two-pixel frame.
 * Availability, validation and drop-down-closed calls are passed straight to the row source, which
 * must be set before any of them or any framed render runs.
 */
namespace ColorSwatches
{
    using PaintContexts;
    using M1xMdrz8ZrFuFZyhEJC;
    using NbPekFaGWCOV8wiISAg;
    using o49CJ9bS8KaBc8nE2EZ;
    using LayoutContexts;
    using w6SC4lIF3XAG99A7NsL;
    using System;
    using System.ComponentModel;
    using System.Drawing;

    public class ItemElement : BaseControl
    {
        /// <summary>
        /// Supplies both themes used for framing and receives the forwarded host events; a null
        /// source makes those calls throw.
        /// </summary>
        private IRowSource _Source;
        private DropDownContainer _ColorDialog;
        private Color _SelectColor;
        private Size _Size;
        /// <summary>
        /// Trims one more pixel off the bottom of the fill.
        /// </summary>
        private bool FlagRot;
        /// <summary>
        /// In the Tracking state, true selects the checked palette frame and false selects the
        /// disabled-theme frame.
        /// </summary>
        private bool FlagTouchFire;
        /// <summary>
        /// Moves the fill down one pixel and shortens it by one.
        /// </summary>
        private bool FlagTouchGrad;

        public override string ToString()
        {
            return (Resources2.ResourceStrings.GetString2(275396) + this.Text);
        }

        public bool IsHighlighted()
        {
            return this.FlagTouchFire;
        }

        public DropDownContainer Picker()
        {
            return this._ColorDialog;
        }

        public bool HostAvailable()
        {
            return this._Source.IsAvailable();
        }

        public void OnHostValidating(CancelEventArgs a)
        {
            this._Source.OnValidating(a);
        }

        public void HandleHostEvent(DropDownCloseArgs a)
        {
            this._Source.OnDropDownClosed(a);
        }

        public Color Color =>
            this._SelectColor;

        public override Size GetPreferredSize(LayoutContext a)
        {
            if (a == null)
            {
                throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
            }
            // The context is only null-checked; the size is the stored one whatever the context
            // holds.
            return this._Size;
        }

        public override void Layout(LayoutContext a)
        {
            if (a == null)
            {
                throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
            }
            this.ClientRectangle = a.GetDisplayRectangle();
        }

        public override void RenderBefore(PaintContext a)
        {
            if (a == null)
            {
                throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
            }
            Rectangle rect = base.ClientRectangle;
            // Leaves a one-pixel gap on each side, e.g. X 0 and width 20 become X 1 and width 18.
            rect.X += 1;
            rect.Width -= 2;
            // With both flags set and height 20, the fill starts one pixel lower and is 18 high.
            if (this.FlagTouchGrad)
            {
                rect.Y++;
                rect.Height--;
            }
            if (this.FlagRot)
            {
                rect.Height--;
            }
            using (SolidBrush brush = new SolidBrush(this._SelectColor))
            {
                a.GetGraphics().FillRectangle(brush, rect);
            }
        }

        public override void RenderAfter(PaintContext a)
        {
            if (a == null)
            {
                throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
            }
            Color color = Color.Empty;
            Color empty = Color.Empty;
            // A swatch whose color equals the picker's current color is framed even in the Normal
            // state.
            bool selected = this._ColorDialog.SelectedColor.Equals(this._SelectColor);
            bool usePalette = false;
            // Any other state leaves both colors empty, so the early return below skips drawing.
            switch (base.ElementState)
            {
                case Styling4.RenderContext.Normal:
                    usePalette = selected;
                    break;

                case Styling4.RenderContext.Checked:
                    usePalette = true;
                    break;

                case Styling4.RenderContext.Tracking:
                    if (this.FlagTouchFire)
                    {
                        usePalette = true;
                    }
                    else
                    {
                        color = this._Source.GetTheme().Common.Border.GetBorderColor1(Styling4.RenderContext.Disabled);
                        empty = this._Source.GetTheme().Common.Back.GetBackColor1(Styling4.RenderContext.Disabled);
                    }
                    break;
            }
            if (usePalette)
            {
                color = this._Source.GetHostTheme().Scheme.Border.GetBorderColor1(Styling4.RenderContext.CheckedNormal);
                empty = this._Source.GetHostTheme().Scheme.Back.GetBackColor1(Styling4.RenderContext.CheckedNormal);
            }
            // Nothing is drawn unless both pens have a real color, including when a theme returns
            // Color.Empty.
            if (color.IsEmpty || empty.IsEmpty)
            {
                return;
            }
            Graphics surface = a.GetGraphics();
            using (Pen pen = new Pen(color))
            {
                using (Pen pen2 = new Pen(empty))
                {
                    // DrawRectangle covers width plus one pixel, so width minus one fills the
                    // client exactly and the inner frame sits one pixel further in.
                    surface.DrawRectangle(pen, base.ClientLocation.X, base.ClientLocation.Y, base.ClientWidth - 1, base.ClientHeight - 1);
                    surface.DrawRectangle(pen2, base.ClientLocation.X + 1, base.ClientLocation.Y + 1, base.ClientWidth - 3, base.ClientHeight - 3);
                }
            }
        }

        private void DropDown_Closed(object sender, EventArgs e)
        {
            // Sets the picker's selected color back to this swatch's color after the drop-down
            // closes.
            this._ColorDialog.SelectedColor = this._SelectColor;
        }
    }
}
