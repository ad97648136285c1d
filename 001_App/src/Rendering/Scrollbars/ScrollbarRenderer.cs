/*
 * Holds the brushes, pens and a nested TabRenderer used to draw a scrollbar, tied to the
 * rectangle, five colours and orientation they were made for. MatchesRectColorsAndOrientation
 * reports whether the arguments repeat the stored ones and records the orientation. Dispose(bool)
 * releases the nested renderer and the brush-and-pen group under separate null checks, so either
 * can be present without the other, and then calls the base.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace Rendering.Scrollbars
{
    public class ScrollbarRenderer : RectFiveColorMatching.RectFiveColorMatcher
    {
        public TextDrawing.BarOrientation CurrentState;
        public LinearGradientBrush ThumbBrush;
        public LinearGradientBrush TrackBrush;
        public LinearGradientBrush ArrowBrush;
        /// <summary>
        /// The nested renderer is owned by this object and is released through DisposeResource when
        /// this object is disposed.
        /// </summary>
        public TabDrawing.TabRenderer ThumbRenderer;
        public Pen TrackPen;
        public Pen ThumbPen;
        public Pen ArrowPen;

        /// <summary>Made for the rectangle, colours and orientation it is first drawn with.</summary>
        public ScrollbarRenderer(Rectangle bounds, Color color1, Color color2, Color color3, Color color4, Color color5, TextDrawing.BarOrientation orientation)
            : base(bounds, color1, color2, color3, color4, color5)
        {
            CurrentState = orientation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool MatchesRectColorsAndOrientation(Rectangle a, Color b, Color c, Color d, Color e, Color l, TextDrawing.BarOrientation o)
        {
            // The orientation is compared only after the base five-colour match succeeds, and it
            // is stored in every case.
            bool x = MatchesRectAndFiveColors(a, b, c, d, e, l) && o == CurrentState;
            CurrentState = o;
            return x;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose(bool a)
        {
            // The nested renderer is checked on its own, independently of the brushes and pens.
            if (ThumbRenderer != null)
            {
                DisposeResource(ThumbRenderer);
                ThumbRenderer = null;
            }

            // A non-null ThumbBrush is taken to mean that all three brushes and all three pens are
            // set.
            if (ThumbBrush != null)
            {
                ThumbBrush.Dispose();
                TrackBrush.Dispose();
                ArrowBrush.Dispose();
                TrackPen.Dispose();
                ThumbPen.Dispose();
                DisposePen(ArrowPen);
                // Nulling the fields keeps repeated Dispose calls from reaching disposed objects.
                ThumbBrush = null;
                TrackBrush = null;
                ArrowBrush = null;
                TrackPen = null;
                ThumbPen = null;
                ArrowPen = null;
            }

            // Base disposal runs last, whichever groups were present.
            base.Dispose(a);
        }

        /// <summary>
        /// Disposes through Disposal.DisposableBase, so the argument must cast to that type or
        /// InvalidCastException is thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeResource(object a)
        {
            ((Disposal.DisposableBase)a).Dispose();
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
