/*
 * Caches the gradient brush, path, fill brush and pens that draw a tab, tied to the rectangle,
 * five colours and orientation they were made for. ScrollbarRenderer also uses this class as its
 * thumb renderer. MatchesRectColorsAndOrientation reports whether the arguments repeat the stored
 * state and records the orientation, and Dispose(bool) releases the group once before calling the
 * base.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace TabDrawing
{
    public class TabRenderer : RectFiveColorMatching.RectFiveColorMatcher
    {
        /// <summary>
        /// Orientation replaced by every MatchesRectColorsAndOrientation call.
        /// </summary>
        public TextDrawing.BarOrientation CurrentState;
        public Rectangle Bounds;
        public LinearGradientBrush GradientBrush;
        public GraphicsPath TabPath;
        public SolidBrush FillBrush;
        public Pen BorderPen;
        public Pen HighlightPen;
        public Pen ShadowPen;
        public Pen FocusPen;

        /// <summary>Made for the rectangle, colours and orientation it is first drawn with.</summary>
        public TabRenderer(Rectangle bounds, Color color1, Color color2, Color color3, Color color4, Color color5, TextDrawing.BarOrientation orientation)
            : base(bounds, color1, color2, color3, color4, color5)
        {
            CurrentState = orientation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool MatchesRectColorsAndOrientation(Rectangle a, Color b, Color c, Color d, Color e, Color l, TextDrawing.BarOrientation o)
        {
            // The orientation is compared only when the base match holds, but it is stored
            // regardless. For example, switching from Horizontal to Vertical returns false once.
            bool x = MatchesRectAndFiveColors(a, b, c, d, e, l) && o == CurrentState;
            CurrentState = o;
            return x;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose(bool a)
        {
            // A non-null GradientBrush stands for the path, both brushes and all four pens.
            if (GradientBrush != null)
            {
                GradientBrush.Dispose();
                TabPath.Dispose();
                FillBrush.Dispose();
                DisposePen(BorderPen);
                HighlightPen.Dispose();
                DisposePen(ShadowPen);
                FocusPen.Dispose();
                // Cleared fields make later Dispose calls skip this block.
                GradientBrush = null;
                TabPath = null;
                FillBrush = null;
                BorderPen = null;
                HighlightPen = null;
                ShadowPen = null;
                FocusPen = null;
            }

            // The base class is always disposed last.
            base.Dispose(a);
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
