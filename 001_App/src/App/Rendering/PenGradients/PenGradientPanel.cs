/*
 * Owns four graphics paths, two gradient brushes and four pens on top of a five-colour rectangle
 * matcher, and releases them when disposed. The constructor forwards bounds and five colours to
 * the base and then calls Diagnostics2.Startup2.Log directly. Dispose frees each owned object,
 * nulls the fields, and finishes with the base Dispose.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace App.Rendering.PenGradients
{
    public class PenGradientPanel : RectFiveColorMatching.RectFiveColorMatcher
    {
        public GraphicsPath OuterPath;
        public GraphicsPath InnerPath;
        public GraphicsPath ShadowPath;
        public GraphicsPath ClipPath;
        public LinearGradientBrush FillBrush;
        public LinearGradientBrush HighlightBrush;
        public Pen TopPen;
        public Pen BottomPen;
        public Pen LeftPen;
        public Pen RightPen;

        /// <summary>
        /// Object constructor
        /// </summary>
        public PenGradientPanel
        (
            Rectangle bounds, Color firstColor, Color secondColor, Color thirdColor, Color fourthColor, Color fifthColor
        ) : base(bounds, firstColor, secondColor, thirdColor, fourthColor, fifthColor)
        {
            Diagnostics2.Startup2.Log();
        }

        // When disposing this class, dispose the managed disposable objects
        //  in this class
        public override void Dispose(bool disposing)
        {
            // OuterPath is the only field checked; after it is cleared below, calling Dispose
            // again skips to the base, and while it is set the other nine fields must be non-null
            // or a NullReferenceException stops disposal partway.
            if (OuterPath != null)
            {
                OuterPath.Dispose();
                InnerPath.Dispose();
                ShadowPath.Dispose();
                DisposePath(ClipPath);

                FillBrush.Dispose();
                DisposeBrush(HighlightBrush);
                TopPen.Dispose();
                BottomPen.Dispose();
                LeftPen.Dispose();
                RightPen.Dispose();

                OuterPath = null;
                InnerPath = null;
                ShadowPath = null;
                ClipPath = null;
                FillBrush = null;
                HighlightBrush = null;
                TopPen = null;
                BottomPen = null;
                LeftPen = null;
                RightPen = null;
            }

            base.Dispose(disposing);
        }

        internal static void DisposePath(object path)
        {
            ((GraphicsPath)path).Dispose();
        }

        /// <summary>
        /// Takes the Brush base type, so any brush kind can be passed; a non-brush argument throws
        /// InvalidCastException.
        /// </summary>
        internal static void DisposeBrush(object brush)
        {
            ((Brush)brush).Dispose();
        }

    }

}
