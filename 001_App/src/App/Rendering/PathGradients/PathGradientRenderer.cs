/*
 * Keeps the drawing objects for a shape keyed by a rectangle and three colors: an outer, inner and
 * center GraphicsPath, a linear gradient brush and a border pen. All five are released as one
 * group when the object is disposed, and base disposal follows in every case.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace App.Rendering.PathGradients
{
    public class PathGradientRenderer : RectThreeColorMatching.RectThreeColorMatcher
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PathGradientRenderer(Rectangle a, Color b, Color c, Color d) : base(a, b, c, d)
        {

        }

        public Rectangle Bounds;
        public LinearGradientBrush FillBrush;
        public GraphicsPath OuterPath;
        public GraphicsPath InnerPath;
        public GraphicsPath CenterPath;
        public Pen BorderPen;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose(bool a)
        {
            
            // FillBrush is the single flag for the group; if it is null, none of the paths, the
            // pen or the brush are touched.
            if (FillBrush != null)
            {
                FillBrush.Dispose();
                OuterPath.Dispose();
                InnerPath.Dispose();
                CenterPath.Dispose();
                BorderPen.Dispose();
                
                // Nulling all five after release keeps a repeated Dispose from disposing them
                // again.
                FillBrush = null;
                OuterPath = null;
                InnerPath = null;
                CenterPath = null;
                BorderPen = null;
            }
            base.Dispose(a);
        }
    }
}
