/*
 * Keeps two pens and a solid brush for a rectangle and three colors given to the base matcher, and
 * releases the three together before the base class disposes.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

using Pen = System.Drawing.Pen;

namespace App.Rendering.SolidAccents
{
    public class SolidBrushRenderer : RectThreeColorMatching.RectThreeColorMatcher
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SolidBrushRenderer(Rectangle a, Color b, Color c, Color d) : base(a, b, c, d)
        {

        }

        public Pen BorderPen;
        public SolidBrush AccentBrush;
        public Pen HighlightPen;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose(bool a)
        {
            
            // BorderPen is the only field checked; the brush and highlight pen are released or
            // skipped along with it.
            if (BorderPen != null)
            {
                BorderPen.Dispose();
                AccentBrush.Dispose();
                HighlightPen.Dispose();
                // Clearing the fields makes any later Dispose skip straight to the base call.
                BorderPen = null;
                AccentBrush = null;
                HighlightPen = null;
            }
            
            base.Dispose(a);
        }
    }
}
