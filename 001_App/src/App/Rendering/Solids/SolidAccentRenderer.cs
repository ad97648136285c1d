/*
 * Holds two pens, a solid accent brush and a linear gradient brush for a rectangle and two colors
 * given to the base matcher. Dispose frees all four once, keyed on BorderPen, then hands on to the
 * base class.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

using Pen = System.Drawing.Pen;

namespace App.Rendering.Solids
{
    public class SolidAccentRenderer : RectTwoColorMatching.RectTwoColorMatcher
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SolidAccentRenderer(System.Drawing.Rectangle a, System.Drawing.Color b, System.Drawing.Color c) : base(a, b, c)
        {

        }

        public Pen BorderPen;
        public Pen HighlightPen;
        public SolidBrush AccentBrush;
        public LinearGradientBrush FillBrush;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose(bool a)
        {
            // If BorderPen is already null, the other three fields are assumed freed and left
            // alone.
            if (!(BorderPen == null))
            {
                BorderPen.Dispose();
                HighlightPen.Dispose();
                AccentBrush.Dispose();
                FillBrush.Dispose();
                // The order of clearing differs from the order of release but has no effect, since
                // the null check runs only on entry.
                HighlightPen = null;
                AccentBrush = null;
                FillBrush = null;
                BorderPen = null;
            }
            
            base.Dispose(a);
        }
    }
}
