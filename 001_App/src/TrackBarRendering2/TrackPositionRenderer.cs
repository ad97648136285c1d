/*
 * Draws the track position marker of a range element as a virtual control. GetPreferredSize
 * returns the element's default size, Layout stores the rectangle from the layout context as the
 * client rectangle, and RenderBefore picks a palette by the control's state. That palette goes
 * with the stored rectangle, the element's orientation and its transparency flag to the glyph
 * renderer of the paint settings.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Resources2;
using Styling4;
using Palettes;
using VirtualControls;
using RangeElements;
using Layouting;
using PaintContexts;

namespace TrackBarRendering2
{
    /// <summary>
    /// This class implements the Trackposition Virtual control
    /// </summary>
    public class TrackPositionRenderer : BaseControl
    {
        /// <summary>
        /// Supplies the size, the per-state palettes, the orientation and the transparency flag
        /// used by this control.
        /// </summary>
        RangeElement _TrackPosition;

        /// <summary>
        /// Describtion of the control
        /// </summary>
        public override string ToString()
        {
            return ResourceStrings.GetString2(273896) + VersionText;
        }

        /// <summary>
        /// Gets the preferred size of the control
        /// </summary>
        public override Size GetPreferredSize(LayoutContext layoutContext)
        {
            return _TrackPosition.GetDefaultSize();
        }

        /// <summary>
        /// Layouts the control
        /// </summary>
        public override void Layout(LayoutContext layoutContext)
        {
            if (layoutContext == null)
                throw new ArgumentNullException(ResourceStrings.GetString2(252886));
            this.ClientRectangle = layoutContext.ToRectangle();
        }

        /// <summary>
        /// Draws the content
        /// </summary>
        public override void RenderBefore(PaintContext GdiPlane)
        {
            IElementPalette PaintStandardObject = null;
            switch (this.State)
            {
                case (RenderContext.Disabled):
                    PaintStandardObject = _TrackPosition.GetDisabledColors().Marker;
                    break;
                // Both focus states share the default branch with the active Knob palette. Placing
                // default above Hover and Pressed does not change matching, because C# checks
                // every case label before it falls back to default.
                case (RenderContext.FocusedKeyboard):
                case (RenderContext.FocusedMouse):
                default:
                    PaintStandardObject = _TrackPosition.GetActiveColors().Knob;
                    break;
                case (RenderContext.Hover):
                    PaintStandardObject = _TrackPosition.GetHoverColors().Thumb;
                    break;
                case (RenderContext.Pressed):
                    PaintStandardObject = this._TrackPosition.GetPressedColors().Thumb;
                    break;
            }
            // The state is passed on as well, so the glyph renderer can vary the drawing beyond
            // the chosen palette.
            GdiPlane.GetManualPaintSettings().RenderGlyph.DrawTrackPositionGlyph(GdiPlane, State, PaintStandardObject, this.ClientRectangle, this._TrackPosition.Orientation, this._TrackPosition.GetTransparentPaint());
        }
    }
}
