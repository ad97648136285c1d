/*
 * Holds three pens, three GraphicsPath objects and a gradient brush built for a rectangle and five
 * colors handed to the base matcher. Dispose frees the seven objects together, guarded by
 * BorderPen, and then calls the base Dispose.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace App.Rendering.Paths
{
    public class MultiPathRenderer : RectFiveColorMatching.RectFiveColorMatcher
    {
        /// <summary>
        /// The rectangle and all five colors go to the base constructor in the order received; this
        /// class stores none of them itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MultiPathRenderer(Rectangle a, Color b, Color c, Color d, Color e, Color l) : base(a, b, c, d, e, l)
        {

        }

        public Pen BorderPen;
        public Pen HighlightPen;
        public Pen ShadowPen;
        public GraphicsPath OuterPath;
        public GraphicsPath InnerPath;
        public GraphicsPath CenterPath;
        public LinearGradientBrush FillBrush;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose(bool a)
        {
            // A null BorderPen means the group was already freed, so the block is skipped and only
            // base disposal runs.
            if (BorderPen != null)
            {
                BorderPen.Dispose();
                HighlightPen.Dispose();
                ShadowPen.Dispose();
                OuterPath.Dispose();
                InnerPath.Dispose();
                CenterPath.Dispose();
                FillBrush.Dispose();
                // Every field is cleared after release so a second call finds BorderPen null.
                BorderPen = null;
                HighlightPen = null;
                ShadowPen = null;
                OuterPath = null;
                InnerPath = null;
                CenterPath = null;
                FillBrush = null;
            }

            base.Dispose(a);
        }
    }

}
