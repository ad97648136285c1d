/*
 * Stores rectangle and polygon geometry plus four brushes and five pens for a five-colour
 * rectangle matcher and releases the drawing objects on disposal. Construction forwards bounds and
 * colours to the base and runs ApplyDefaults. Dispose frees brushes and pens, clears their fields,
 * and then calls the base Dispose.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace App.Rendering.RectanglePens
{
    public class RectanglePenPanel : RectFiveColorMatching.RectFiveColorMatcher
    {
        /// <summary>
        /// These four geometry fields are value types or a plain array, so Dispose neither frees
        /// nor clears them.
        /// </summary>
        public Rectangle BoundsRect;
        public Point[] PolygonPoints;
        public Rectangle InnerRect;
        public Rectangle OuterRect;
        public LinearGradientBrush TopBrush;
        public LinearGradientBrush BottomBrush;
        public SolidBrush SolidFill;
        public LinearGradientBrush SideBrush;
        public Pen OutlinePen;
        public Pen SidePen;
        public Pen AccentPen;
        public Pen FocusPen;
        public Pen ShadowPen;

        /// <summary>
        /// Object constructor
        /// </summary>
        public RectanglePenPanel
        (
            Rectangle bounds, Color firstColor, Color secondColor, Color thirdColor, Color fourthColor, Color fifthColor
        ) : base(bounds, firstColor, secondColor, thirdColor, fourthColor, fifthColor)
        {
            ApplyDefaults();
        }

        // When disposing this class, dispose the managed disposable objects
        //  in this class
        public override void Dispose(bool disposing)
        {
            // TopBrush guards the block; once it is nulled, a repeated Dispose goes straight to
            // the base.
            if (TopBrush != null)
            {
                DisposeBrush(TopBrush);
                BottomBrush.Dispose();
                SolidFill.Dispose();
                DisposeBrush(SideBrush);

                OutlinePen.Dispose();
                DisposePen(SidePen);
                DisposePen(AccentPen);
                DisposePen(FocusPen);
                DisposePen(ShadowPen);

                TopBrush = null;
                BottomBrush = null;
                SolidFill = null;
                SideBrush = null;
                OutlinePen = null;
                SidePen = null;
                AccentPen = null;
                FocusPen = null;
                ShadowPen = null;
            }

            base.Dispose(disposing);
        }

        internal static void ApplyDefaults()
        {
            Diagnostics2.Startup2.Log();
        }

        /// <summary>
        /// Accepts object and casts to Brush, so it serves LinearGradientBrush and SolidBrush
        /// alike.
        /// </summary>
        internal static void DisposeBrush(object brush)
        {
            ((Brush)brush).Dispose();
        }

        /// <summary>
        /// Same cast-then-dispose pattern for pens; a null argument throws NullReferenceException.
        /// </summary>
        internal static void DisposePen(object pen)
        {
            ((Pen)pen).Dispose();
        }

    }

}
