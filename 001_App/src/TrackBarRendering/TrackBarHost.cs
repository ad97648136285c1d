/*
 * Draws a tick track whose preferred size, palette and drawing values all come from the scrollBar
 * element. Layout stores the rectangle from the layout context as ClientRectangle, and
 * RenderBefore draws into the client rectangle read through the host control.
 */
using System;
using System.Drawing;
using PaintContexts;
using M1xMdrz8ZrFuFZyhEJC;
using Palettes;
using LayoutContexts;
using RangeSliders;

namespace TrackBarRendering {
    public class TrackBarHost : BaseControl {
        private RangeElement scrollBar;
        private bool hasFocus;

        public override string ToString() {
			return Resources2.ResourceStrings.GetString2(274396) + eBq0y6nH1qM;
        }
        /// <summary>
        /// The preferred size comes entirely from the scrollBar element; the layout context is not
        /// consulted.
        /// </summary>
        public override Size GetPreferredSize(LayoutContext a) {
			return scrollBar.kpZq7oA6PWV();
        }
        public override void Layout(LayoutContext a) {
			// A null context is rejected before any rectangle is read, so ClientRectangle keeps
			// its previous value.
			if (a == null)
			{
				throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
			}

			ClientRectangle = GetItemBounds(a);
        }
        public override void RenderBefore(PaintContext a) {
			IElementPalette ts;

			// Disabled and enabled states read their palette from different scrollBar members.
			if (!IsItemEnabled(this))
			{
				ts = scrollBar.sM4q7TOvHmc().lAvr2dGqm6b;
			}
			else
			{
				ts = scrollBar.Jmrq7UWvyWv().PEvrl7J0syh;
			}

			// The drawer comes from the paint context and receives the chosen palette, the client
			// rectangle, the orientation and the focus flag.
			a.k0YqDZ2vUwq().RenderGlyph.DrawTrackTicksGlyph(a, State, ts, GetItemClientRect(this), scrollBar.Orientation, hasFocus, scrollBar.Exwq7Lm8Ef8(), scrollBar.sU9q7vIuTFy(), scrollBar.wCFq7Sr12wW());
        }
        /// <summary>
        /// These helpers take object and cast it, so an argument of a mismatched type throws
        /// InvalidCastException.
        /// </summary>
        internal static Rectangle GetItemBounds(object a) {
			return ((LayoutContext)a).YHbqDUvIfyB();
        }
        internal static bool IsItemEnabled(object a) {
			return ((Hosting2.HostControl)a).Enabled;
        }
        internal static Rectangle GetItemClientRect(object a) {
			return ((Hosting2.HostControl)a).ClientRectangle;
        }
    }
}
