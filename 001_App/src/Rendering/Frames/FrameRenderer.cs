/*
 * Holds the paths, brushes and pen that draw a frame, tied to the rectangle, four colours and
 * orientation they were made for. MatchesRectColorsAndOrientation compares its arguments directly
 * with the stored base fields, then overwrites all of them. It therefore returns true only when a
 * call repeats the previous one. Dispose(bool) frees the drawing group once, clears its fields and
 * then calls the base.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace Rendering.Frames
{
    public class FrameRenderer : RectFourColorMatching.RectFourColorMatcher
    {
        /// <summary>
        /// Orientation compared and replaced by every MatchesRectColorsAndOrientation call.
        /// </summary>
        public TextDrawing.BarOrientation CurrentState;
        public GraphicsPath OuterPath;
        public GraphicsPath InnerPath;
        public GraphicsPath ShadowPath;
        public SolidBrush FillBrush;
        public LinearGradientBrush GradientBrush;
        public Pen BorderPen;

        /// <summary>Made for the rectangle, colours and orientation it is first drawn with.</summary>
        public FrameRenderer(Rectangle bounds, Color color1, Color color2, Color color3, Color color4, TextDrawing.BarOrientation orientation)
            : base(bounds, color1, color2, color3, color4)
        {
            CurrentState = orientation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool MatchesRectColorsAndOrientation(Rectangle a, Color b, Color c, Color d, Color e, TextDrawing.BarOrientation l)
        {
            // The comparisons short-circuit from left to right, so a rectangle mismatch skips the
            // colour and orientation checks.
            bool o = LastRectangle.Equals(a)
                && FirstColor.Equals(b)
                && SecondColor.Equals(c)
                && ThirdColor.Equals(d)
                && FourthColor.Equals(e)
                && l == CurrentState;
            // The stored values are replaced whatever the result. For example, a call with a new
            // rectangle returns false, and the same call straight afterwards returns true.
            LastRectangle = a;
            FirstColor = b;
            SecondColor = c;
            ThirdColor = d;
            FourthColor = e;
            CurrentState = l;
            return o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose(bool a)
        {
            // A non-null InnerPath is taken to mean that all three paths, both brushes and the pen
            // exist.
            if (InnerPath != null)
            {
                OuterPath.Dispose();
                InnerPath.Dispose();
                ShadowPath.Dispose();
                DisposeBrush(FillBrush);
                GradientBrush.Dispose();
                DisposePen(BorderPen);
                // Clearing the fields makes a later Dispose call skip this block.
                OuterPath = null;
                InnerPath = null;
                ShadowPath = null;
                FillBrush = null;
                GradientBrush = null;
                BorderPen = null;
            }

            // Base disposal always runs, after this class's objects.
            base.Dispose(a);
        }

        /// <summary>
        /// Casts to Brush, which throws InvalidCastException for any other type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeBrush(object a)
        {
            ((Brush)a).Dispose();
        }

        /// <summary>
        /// Casts to Pen, which throws InvalidCastException for any other type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposePen(object a)
        {
            ((Pen)a).Dispose();
        }
    }
}
