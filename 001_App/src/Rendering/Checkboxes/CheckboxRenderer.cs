/*
 * Keeps the GDI+ path, gradient brush and pens used to draw a checkbox, tied to the rectangle, two
 * colours and orientation they were made for. MatchesRectColorsAndOrientation tells a caller
 * whether the current arguments match those stored, and records the new orientation either way.
 * Dispose(bool) releases the drawing objects once, clears their fields, then hands over to the
 * base class.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace Rendering.Checkboxes
{
    public class CheckboxRenderer : RectTwoColorMatching.RectTwoColorMatcher
    {
        /// <summary>
        /// Orientation from the constructor or the latest MatchesRectColorsAndOrientation call;
        /// every such call overwrites it.
        /// </summary>
        public TextDrawing.BarOrientation CurrentState;
        public Rectangle Bounds;
        public LinearGradientBrush GradientBrush;
        /// <summary>
        /// Dispose treats a non-null CheckPath as meaning that the brush and every pen below are
        /// set too.
        /// </summary>
        public GraphicsPath CheckPath;
        public Pen BorderPen;
        public Pen CheckPen;
        public Pen TickPen;
        public Pen HoverPen;
        public Pen PressedPen;
        public Pen FocusPen;
        public Pen DisabledPen;
        public Pen ShadowPen;

        /// <summary>Made for the rectangle, colours and orientation it is first drawn with.</summary>
        public CheckboxRenderer(Rectangle bounds, Color color1, Color color2, TextDrawing.BarOrientation orientation)
            : base(bounds, color1, color2)
        {
            CurrentState = orientation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool MatchesRectColorsAndOrientation(Rectangle a, Color b, Color c, TextDrawing.BarOrientation d)
        {
            // Because of short-circuit evaluation, the orientation is compared only when the
            // rectangle and both colours match. For example, with Horizontal stored, a call
            // passing Vertical returns false and stores Vertical. A repeat of that call then
            // returns true, as long as the base comparison also matches.
            bool e = MatchesRectAndTwoColors(a, b, c) && d == CurrentState;
            CurrentState = d;
            return e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose(bool a)
        {
            // The CheckPath check covers the whole group, so a second Dispose call skips straight
            // to the base.
            if (CheckPath != null)
            {
                CheckPath.Dispose();
                DisposeBrush(GradientBrush);
                DisposePen(BorderPen);
                CheckPen.Dispose();
                DisposePen(TickPen);
                DisposePen(HoverPen);
                PressedPen.Dispose();
                FocusPen.Dispose();
                DisabledPen.Dispose();
                ShadowPen.Dispose();
                // Nulling the fields keeps the guard false afterwards, so no object is disposed
                // twice.
                CheckPath = null;
                GradientBrush = null;
                BorderPen = null;
                CheckPen = null;
                TickPen = null;
                HoverPen = null;
                PressedPen = null;
                FocusPen = null;
                DisabledPen = null;
                ShadowPen = null;
            }

            // The base class is disposed in every case, after this class's own objects.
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
        /// Casts to Pen before disposing, so an argument of any other type throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposePen(object a)
        {
            ((Pen)a).Dispose();
        }
    }
}
