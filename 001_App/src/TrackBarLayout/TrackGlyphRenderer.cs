using System;
using System.Windows.Forms;
using System.Drawing;

using Resources2;
using Palettes;
using VirtualControls;
using RangeElements;
using Layouting;
using PaintContexts;

namespace TrackBarLayout
{
    /// <summary>
    /// This class implements the track of a track bar
    /// </summary>
    public class TrackGlyphRenderer : BaseControl
    {
        /// <summary>
        /// The track's size, colours, orientation and enabled flag all come from this element.
        /// </summary>
        RangeElement _Track;

        /// <summary>
        /// Describtion of the control
        /// </summary>
        public override string ToString()
        {
            return ResourceStrings.GetString2(273944) + VersionText;
        }

        /// <summary>
        /// Gets the preferred size of the control
        /// </summary>
        public override Size GetPreferredSize(LayoutContext layoutContext)
        {
            return _Track.GetTrackSize();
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
            IElementPalette PaintStandardObject;
            // Only Enabled picks the colours here, so hover and pressed states share the active
            // track colours; State is still passed on to the glyph drawer.
            if (!this.Enabled)
            {
                PaintStandardObject = _Track.GetDisabledColors().Track;
            }
            else
            {
                PaintStandardObject = _Track.GetActiveColors().Track;
            }
            // IsTrackEnabled is passed separately from this.Enabled, so the glyph may draw a
            // disabled track even while the control itself is enabled.
            GdiPlane.GetManualPaintSettings().RenderGlyph.DrawTrackGlyph(GdiPlane, this.State, PaintStandardObject, this.ClientRectangle, this._Track.Orientation, this._Track.IsTrackEnabled());
        }
    }
}
