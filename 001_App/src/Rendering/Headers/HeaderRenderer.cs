/*
 * Caches the gradient brushes, paths and pens that draw a header, tied to the rectangle, five
 * colours and orientation they were made for. MatchesRectColorsAndOrientation combines the base
 * five-colour match with an orientation check and always stores the orientation it is given.
 * Dispose(bool) releases the drawing group once, guarded by GradientBrush, and then calls the
 * base.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace Rendering.Headers
{
    public class HeaderRenderer : RectFiveColorMatching.RectFiveColorMatcher
    {
        /// <summary>
        /// Orientation overwritten by every MatchesRectColorsAndOrientation call.
        /// </summary>
        public TextDrawing.BarOrientation CurrentState;
        public LinearGradientBrush GradientBrush;
        public GraphicsPath HeaderPath;
        public Pen BorderPen;
        public Pen SeparatorPen;
        public LinearGradientBrush AccentBrush;
        public GraphicsPath OutlinePath;

        /// <summary>Made for the rectangle, colours and orientation it is first drawn with.</summary>
        public HeaderRenderer(Rectangle bounds, Color color1, Color color2, Color color3, Color color4, Color color5, TextDrawing.BarOrientation orientation)
            : base(bounds, color1, color2, color3, color4, color5)
        {
            CurrentState = orientation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool MatchesRectColorsAndOrientation(Rectangle a, Color b, Color c, Color d, Color e, Color l, TextDrawing.BarOrientation o)
        {
            // The orientation check is skipped when the base match fails, but CurrentState is
            // still updated below, so changing only the orientation gives false once.
            bool x = MatchesRectAndFiveColors(a, b, c, d, e, l) && o == CurrentState;
            CurrentState = o;
            return x;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose(bool a)
        {
            // A non-null GradientBrush stands for the whole group: both paths, both brushes and
            // both pens.
            if (GradientBrush != null)
            {
                DisposeBrush(GradientBrush);
                HeaderPath.Dispose();
                BorderPen.Dispose();
                SeparatorPen.Dispose();
                AccentBrush.Dispose();
                DisposePath(OutlinePath);
                // With the fields set to null, a repeated Dispose call reaches only the base.
                GradientBrush = null;
                HeaderPath = null;
                BorderPen = null;
                SeparatorPen = null;
                AccentBrush = null;
                OutlinePath = null;
            }

            // The base class is disposed in every case.
            base.Dispose(a);
        }

        /// <summary>
        /// Casts to Brush before disposing, so an argument of any other type throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeBrush(object a)
        {
            ((Brush)a).Dispose();
        }

        /// <summary>
        /// Casts to GraphicsPath before disposing, so an argument of any other type throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposePath(object a)
        {
            ((GraphicsPath)a).Dispose();
        }
    }
}
