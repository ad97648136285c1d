/*
 * Keeps a border path and gradient brush for a two-colour rectangle matcher and releases them on
 * disposal. The constructor passes bounds and colours to the base before running InitializeStyle;
 * Dispose frees both objects, clears the fields, then defers to the base.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace App.Rendering.Gradients
{
    public class GradientPathPanel : RectTwoColorMatching.RectTwoColorMatcher
    {
        public GraphicsPath BorderPath;
        public LinearGradientBrush GradientBrush;

        /// <summary>
        /// Object constructor
        /// </summary>
        public GradientPathPanel(Rectangle bounds, Color firstColor, Color secondColor) : base(bounds, firstColor, secondColor)
        {
            InitializeStyle();
        }

        // When disposing this class, dispose the managed disposable objects
        //  in this class
        public override void Dispose(bool disposing)
        {
            // Clearing the fields below makes a second Dispose call skip straight to the base.
            if (BorderPath != null)
            {
                DisposePath(BorderPath);
                GradientBrush.Dispose();
                BorderPath = null;
                GradientBrush = null;
            }

            base.Dispose(disposing);
        }

        internal static void InitializeStyle()
        {
            Diagnostics2.Startup2.Log();
        }

        internal static void DisposePath(object path)
        {
            ((GraphicsPath)path).Dispose();
        }
    }

}
