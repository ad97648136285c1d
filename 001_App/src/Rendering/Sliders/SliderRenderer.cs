/*
 * Keeps the geometry, paths, brushes and pens used to draw a slider, tied to the rectangle, three
 * colours and orientation they were made for. MatchesRectColorsAndOrientation combines the base
 * three-colour match with an orientation check and always stores the new orientation.
 * Dispose(bool) releases the drawing group once, guarded by TrackPath, with HighlightBrush handled
 * as optional inside it, and then calls the base.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace Rendering.Sliders
{
    public class SliderRenderer : RectThreeColorMatching.RectThreeColorMatcher
    {
        public TextDrawing.BarOrientation CurrentState;
        /// <summary>
        /// TrackBounds and ThumbBounds are plain value rectangles, so Dispose does not touch them.
        /// </summary>
        public RectangleF TrackBounds;
        public RectangleF ThumbBounds;
        public GraphicsPath TrackPath;
        public GraphicsPath ThumbPath;
        public GraphicsPath TickPath;
        public SolidBrush FillBrush;
        public LinearGradientBrush GradientBrush;
        /// <summary>
        /// This brush may be null while the rest of the group exists, so it has its own check in
        /// Dispose.
        /// </summary>
        public PathGradientBrush HighlightBrush;
        public Pen BorderPen;
        public Pen TickPen;

        /// <summary>Made for the rectangle, colours and orientation it is first drawn with.</summary>
        public SliderRenderer(Rectangle bounds, Color color1, Color color2, Color color3, TextDrawing.BarOrientation orientation)
            : base(bounds, color1, color2, color3)
        {
            CurrentState = orientation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool MatchesRectColorsAndOrientation(Rectangle a, Color b, Color c, Color d, TextDrawing.BarOrientation e)
        {
            // Short-circuit evaluation skips the orientation check when the base match fails.
            // CurrentState is still replaced, so the next identical call can return true.
            bool l = MatchesRectAndThreeColors(a, b, c, d) && e == CurrentState;
            CurrentState = e;
            return l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose(bool a)
        {
            // A non-null TrackPath is taken to mean that all three paths, FillBrush, GradientBrush
            // and both pens are set.
            if (TrackPath != null)
            {
                DisposePath(TrackPath);
                ThumbPath.Dispose();
                TickPath.Dispose();
                FillBrush.Dispose();
                DisposeBrush(GradientBrush);
                BorderPen.Dispose();
                DisposePen(TickPen);
                // After these fields are cleared, a repeated Dispose call skips this block.
                TrackPath = null;
                ThumbPath = null;
                TickPath = null;
                FillBrush = null;
                GradientBrush = null;
                BorderPen = null;
                TickPen = null;

                // HighlightBrush is checked and released only inside the TrackPath block.
                if (HighlightBrush != null)
                {
                    HighlightBrush.Dispose();
                    HighlightBrush = null;
                }
            }

            // The base class is disposed in every case.
            base.Dispose(a);
        }

        /// <summary>
        /// Casts to GraphicsPath, which throws InvalidCastException for any other type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposePath(object a)
        {
            ((GraphicsPath)a).Dispose();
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
