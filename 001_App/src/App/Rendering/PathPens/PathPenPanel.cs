/*
 * Holds three graphics paths, two gradient brushes and three pens for a three-colour rectangle
 * matcher and releases them all on disposal. Construction passes bounds and colours to the base,
 * then calls ApplyDefaults; Dispose frees every owned object, clears each field and then hands off
 * to the base Dispose.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace App.Rendering.PathPens
{
    public class PathPenPanel : RectThreeColorMatching.RectThreeColorMatcher
    {
        public GraphicsPath ShapePath;
        public GraphicsPath EdgePath;
        public GraphicsPath GlowPath;
        public LinearGradientBrush TopBrush;
        public LinearGradientBrush BottomBrush;
        public Pen OuterPen;
        public Pen InnerPen;
        public Pen HighlightPen;

        /// <summary>
        /// Object constructor
        /// </summary>
        public PathPenPanel
        (
            Rectangle bounds, Color firstColor, Color secondColor, Color thirdColor
        ) : base(bounds, firstColor, secondColor, thirdColor)
        {
            ApplyDefaults();
        }

        // When disposing this class, dispose the managed disposable objects
        //  in this class
        public override void Dispose
        (
            bool disposing
        )
        {
            // ShapePath alone serves as the guard: once it is nulled below, a repeated Dispose
            // skips this block, and while it is set the other seven fields are expected to be
            // non-null.
            if (ShapePath != null)
            {
                ShapePath.Dispose();
                DisposePath(EdgePath);

                GlowPath.Dispose();
                TopBrush.Dispose();

                BottomBrush.Dispose();
                DisposePen(OuterPen);
                DisposePen(InnerPen);
                DisposePen(HighlightPen);

                ShapePath = null;
                EdgePath = null;
                GlowPath = null;
                TopBrush = null;
                BottomBrush = null;
                OuterPen = null;
                InnerPen = null;
                HighlightPen = null;
            }

            base.Dispose(disposing);

        }

        internal static void ApplyDefaults()
        {
            Diagnostics2.Startup2.Log();
        }

        /// <summary>
        /// Casts before disposing, so passing anything other than a GraphicsPath throws
        /// InvalidCastException.
        /// </summary>
        internal static void DisposePath(object path)
        {
            ((GraphicsPath)path).Dispose();
        }

        internal static void DisposePen(object pen)
        {
            ((Pen)pen).Dispose();
        }

    }

}
