/*
 * Tracks the bounds, two colours and orientation state a panel was last given, alongside the
 * paths, brushes and pens used to draw it. TryApplyState compares an incoming set of values with
 * the stored ones, stores the incoming set, and reports whether nothing differed. Dispose frees
 * the drawing objects, clears their fields and then calls the base Dispose.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace App.Rendering.StatefulGradients
{
    public class StatefulGradientPanel : RectTwoColorMatching.RectTwoColorMatcher
    {
        public TextDrawing.BarOrientation SelectedState;
        public Rectangle ClientRect;
        public Rectangle InnerRect;
        public RectangleF TextBounds;
        public RectangleF LabelBounds;
        public GraphicsPath OuterPath;
        public GraphicsPath InnerPath;
        public GraphicsPath ShadowPath;
        public LinearGradientBrush TopBrush;
        public LinearGradientBrush BottomBrush;
        public LinearGradientBrush LeftBrush;
        public LinearGradientBrush RightBrush;
        public LinearGradientBrush HighlightBrush;
        public LinearGradientBrush AccentBrush;
        public PathGradientBrush CenterGlowBrush;
        public SolidBrush SolidFill;
        public Pen OutlinePen;
        public Pen AccentPen;

        /// <summary>Made for the rectangle, colours and state it is first drawn with.</summary>
        public StatefulGradientPanel(Rectangle bounds, Color color1, Color color2, TextDrawing.BarOrientation state)
            : base(bounds, color1, color2)
        {
            // The base constructor takes only bounds and colours, so the state is stored here
            // after it.
            SelectedState = state;
        }

        // Stores the given bounds, colours and state and tells whether
        // they all matched the previously stored ones
        public bool TryApplyState
        (
            Rectangle rectangle,
            Color firstColor,
            Color secondColor,
            TextDrawing.BarOrientation state
        )
        {
            // The comparison must run before the assignments below; reversing the order would
            // compare each value with itself and always report unchanged. Example: the same
            // rectangle and colours but a different state returns false, and an identical
            // follow-up call then returns true.
            bool unchanged = LastRectangle.Equals(rectangle)
                && FirstColor.Equals(firstColor)
                && SecondColor.Equals(secondColor)
                && state == SelectedState;

            LastRectangle = rectangle;
            FirstColor = firstColor;
            SecondColor = secondColor;
            SelectedState = state;

            return unchanged;

        }

        // When disposing this class, dispose the managed disposable objects
        //  in this class
        public override void Dispose(bool disposing)
        {
            // OuterPath guards the block, so a second Dispose call skips to the base once it has
            // been cleared.
            if (OuterPath != null)
            {
                OuterPath.Dispose();
                DisposePath(InnerPath);
                ShadowPath.Dispose();
                DisposeBrush(TopBrush);

                DisposeBrush(BottomBrush);
                LeftBrush.Dispose();
                RightBrush.Dispose();
                HighlightBrush.Dispose();
                AccentBrush.Dispose();

                DisposeBrush(SolidFill);
                DisposePen(OutlinePen);
                AccentPen.Dispose();

                OuterPath = null;
                InnerPath = null;
                ShadowPath = null;
                TopBrush = null;
                BottomBrush = null;
                LeftBrush = null;
                RightBrush = null;
                HighlightBrush = null;
                AccentBrush = null;
                SolidFill = null;
                OutlinePen = null;
                AccentPen = null;

                // CenterGlowBrush gets its own null check, so it may be absent even while the
                // other objects exist.
                if (CenterGlowBrush != null)
                {
                    CenterGlowBrush.Dispose();
                    CenterGlowBrush = null;
                }
            }

            base.Dispose(disposing);

        }

        internal static void ApplyDefaults()
        {
            Diagnostics2.Startup2.Log();
        }

        internal static void DisposePath(object path)
        {
            ((GraphicsPath)path).Dispose();
        }

        /// <summary>
        /// Casting to the Brush base type lets this release gradient and solid brushes alike; a
        /// null argument throws NullReferenceException.
        /// </summary>
        internal static void DisposeBrush(object brush)
        {
            ((Brush)brush).Dispose();
        }

        internal static void DisposePen(object pen)
        {
            ((Pen)pen).Dispose();
        }

    }

}
