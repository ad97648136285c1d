/*
 * Caches bounds, fill and stroke colors and a BarOrientation state for an outlined shape, together
 * with a gradient brush, a path-gradient brush and two GraphicsPath objects set through public
 * fields. UpdateCachedValues tells whether the inputs match the previous call and records them.
 * Dispose releases the four GDI+ objects as a group.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Disposal;
using TextDrawing;

namespace Shapes {
    public class ShapeOutline: DisposableBase
    {
        #region Private Variables

        public RectangleF CachedBounds;
        public Color CachedFillColor;
        public Color CachedStrokeColor;
        public BarOrientation CachedState;
        public LinearGradientBrush FillBrush;
        public GraphicsPath OutlinePath;
        public PathGradientBrush PathBrush;
        public GraphicsPath ClipPath;

        #endregion Private Variables

        #region Public Methods
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool UpdateCachedValues(RectangleF bounds, Color fillColor, Color strokeColor, BarOrientation state)
        {
            // Returns true only if all four inputs match. For example, the same bounds and colors
            // with a different state value gives false, and that state becomes the cached one.
            bool unchanged = CachedBounds.Equals(bounds)
                && CachedFillColor.Equals(fillColor)
                && CachedStrokeColor.Equals(strokeColor)
                && CachedState == state;

            CachedBounds = bounds;
            CachedFillColor = fillColor;
            CachedStrokeColor = strokeColor;
            CachedState = state;

            return unchanged;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Dispose(bool disposing)
        {
            // FillBrush guards all four objects. OutlinePath goes through DisposeGraphicsPath,
            // which casts to GraphicsPath, and the other three are disposed directly before every
            // field is set to null.
            if (FillBrush != null)
            {
                FillBrush.Dispose();
                DisposeGraphicsPath(OutlinePath);
                PathBrush.Dispose();
                ClipPath.Dispose();

                FillBrush = null;
                OutlinePath = null;
                PathBrush = null;
                ClipPath = null;
            }

            // Base disposal follows whether or not the block above ran.
            base.Dispose(disposing);
        }
        #endregion Public Methods

        #region Core Inline Methods
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeGraphicsPath(object a)
        {
            ((GraphicsPath) a).Dispose();
        }

        #endregion Core Inline Methods
    }
}
