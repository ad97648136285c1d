/*
 * Keeps the rectangle, two pens and gradient brush that go with one rectangle-and-two-color key,
 * which the constructor passes unchanged to the base matcher, and releases those GDI+ objects
 * before the base class runs its own disposal.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace App.Rendering.Borders
{
    public class BorderGradientRenderer : RectTwoColorMatching.RectTwoColorMatcher
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BorderGradientRenderer(Rectangle a, Color b, Color c) : base(a, b, c)
        {

        }

        public Rectangle Bounds;
        public Pen BorderPen;
        public Pen HighlightPen;
        public LinearGradientBrush FillBrush;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose(bool a)
        {
            // BorderPen marks the whole set: once it is null, the three objects were already
            // released, so a second Dispose only reaches the base call.
            if (!(BorderPen == null))
            {
                BorderPen.Dispose();
                FillBrush.Dispose();
                HighlightPen.Dispose();
                BorderPen = null;
                FillBrush = null;
                HighlightPen = null;
            }
            base.Dispose(a);
        }
    }
}
