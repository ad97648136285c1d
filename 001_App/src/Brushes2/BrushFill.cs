/*
 * Caches the inputs of a fill (bounds, two colors and a BarOrientation value) next to GDI+ brushes
 * and a path that callers assign through public fields. UpdateCachedValues reports whether new
 * inputs match the stored ones and then stores them. Dispose releases the drawing objects as a
 * group.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Disposal;
using TextDrawing;

namespace Brushes2 {
    public class BrushFill: DisposableBase
    {
        #region Private Variables

        public RectangleF CachedBounds;
        public Color CachedFillColor;
        public Color CachedStrokeColor;
        public BarOrientation CachedState;
        public SolidBrush FillBrush;
        public Rectangle ClipBounds;
        public LinearGradientBrush GradientBrush;
        public GraphicsPath OutlinePath;
        public PathGradientBrush PathBrush;

        #endregion Private Variables

        #region Public Methods
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool UpdateCachedValues(RectangleF bounds, Color fillColor, Color strokeColor, BarOrientation state)
        {
            // Returns true only when all four inputs equal the cached ones. Color.Equals also
            // compares how a color was created, so Color.Red and Color.FromArgb(255, 0, 0) count
            // as different.
            bool unchanged = CachedBounds.Equals(bounds)
                && CachedFillColor.Equals(fillColor)
                && CachedStrokeColor.Equals(strokeColor)
                && CachedState == state;

            // The cache is overwritten on every call. For example, width 100 and then 101 returns
            // false, and a second call with 101 returns true.
            CachedBounds = bounds;
            CachedFillColor = fillColor;
            CachedStrokeColor = strokeColor;
            CachedState = state;

            return unchanged;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Dispose(bool disposing)
        {
            // FillBrush acts as the guard for all four objects. Nulling them afterwards makes a
            // second Dispose call skip this block.
            if (FillBrush != null)
            {
                FillBrush.Dispose();
                GradientBrush.Dispose();
                OutlinePath.Dispose();
                DisposeBrush(PathBrush);

                FillBrush = null;
                GradientBrush = null;
                OutlinePath = null;
                PathBrush = null;
            }

            base.Dispose(disposing);
        }
        #endregion Public Methods

        #region Core Inline Methods
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeTracing()
        {
            Diagnostics2.Startup2.Log();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeBrush(object a)
        {
            ((Brush) a).Dispose();
        }
 
        #endregion Core Inline Methods
    }
}
