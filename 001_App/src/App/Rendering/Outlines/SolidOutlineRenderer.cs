/*
 * Holds a solid accent brush and a border pen for one rectangle-and-two-color key kept by the base
 * matcher. Dispose frees both objects once and then always calls the base Dispose.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

namespace App.Rendering.Outlines
{
    public class SolidOutlineRenderer : RectTwoColorMatching.RectTwoColorMatcher
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SolidOutlineRenderer(Rectangle a, Color b, Color c) : base(a, b, c)
        {

        }

        public System.Drawing.SolidBrush AccentBrush;
        public System.Drawing.Pen BorderPen;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose(bool a)
        {
            
            // AccentBrush being non-null stands for both objects still being alive.
            if (AccentBrush != null)
            {
                AccentBrush.Dispose();
                BorderPen.Dispose();
                AccentBrush = null;
                BorderPen = null;
            }
            
            base.Dispose(a);
        }
    }
}
