/*
 * Holds nine layout rectangles and two gradient brushes, top and bottom, for a rectangle and five
 * colors given to the base matcher. Only the two brushes need releasing; the RectangleF fields are
 * plain values and are left as they are during disposal.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Web.Services.Description;
using System.Windows.Forms;

namespace App.Rendering.Tiles
{
    public class TiledGradientRenderer : RectFiveColorMatching.RectFiveColorMatcher
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TiledGradientRenderer(Rectangle a, Color b, Color c, Color d, Color e, Color l) : base(a, b, c, d, e, l)
        {

        }

        /// <summary>
        /// These bounds are value-type RectangleF structs, so Dispose does not clear them.
        /// </summary>
        public RectangleF TitleBounds;
        public RectangleF BodyBounds;
        public RectangleF HeaderBounds;
        public RectangleF FooterBounds;
        public RectangleF LeftBounds;
        public RectangleF RightBounds;
        public RectangleF TopBounds;
        public RectangleF BottomBounds;
        public RectangleF CenterBounds;
        public LinearGradientBrush TopBrush;
        public LinearGradientBrush BottomBrush;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose(bool a)
        {
            
            // TopBrush being non-null is taken to mean BottomBrush is live as well, and the two
            // are freed together.
            if (TopBrush != null)
            {
                TopBrush.Dispose();
                TopBrush = null;
                // Each brush is nulled right after release, so a second Dispose skips this block
                // and only calls the base.
                BottomBrush.Dispose();
                BottomBrush = null;
            }
            base.Dispose(a);
        }
    }
}
