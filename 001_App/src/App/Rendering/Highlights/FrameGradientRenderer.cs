/*
 * Same layout as the border renderer: a rectangle, two pens and a linear gradient brush tied to
 * the rectangle and two colors given to the base matcher. Disposal frees the pens and brush as one
 * group and then defers to the base class.
 */
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Application = System.Windows.Forms.Application;
using Font = System.Drawing.Font;

namespace App.Rendering.Highlights
{
    public class FrameGradientRenderer : RectTwoColorMatching.RectTwoColorMatcher
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameGradientRenderer(System.Drawing.Rectangle a, System.Drawing.Color b, System.Drawing.Color c) : base(a, b, c)
        {

        }

        public System.Drawing.Rectangle Bounds;
        public System.Drawing.Pen BorderPen;
        public System.Drawing.Pen HighlightPen;
        public System.Drawing.Drawing2D.LinearGradientBrush FillBrush;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose(bool a)
        {
            // Only BorderPen is tested, so the other two objects are released or skipped together
            // with it.
            if (BorderPen != null)
            {
                BorderPen.Dispose();
                FillBrush.Dispose();
                HighlightPen.Dispose();
                // Clearing the fields makes the null check fail on any later call, so no object is
                // disposed twice.
                BorderPen = null;
                FillBrush = null;
                HighlightPen = null;
            }
            base.Dispose(a);
        }
    }
}
