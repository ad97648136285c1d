/*
 * Caches seven inputs of a gradient fill (two rectangles, four colors and a BarOrientation value)
 * alongside two LinearGradientBrush objects and a layout rectangle that callers assign directly.
 * UpdateCachedValues reports whether a new set of inputs matches the stored one and then stores
 * it. Dispose releases both brushes once.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Disposal;
using TextDrawing;

namespace Gradients2 {
    public class GradientFill: DisposableBase
    {
        #region Private Variables

        public RectangleF CachedBounds;
        public RectangleF CachedTargetBounds;
        public Color CachedStartColor;
        public Color CachedEndColor;
        public Color CachedMidColor;
        public Color CachedBorderColor;
        public BarOrientation CachedState;
        public RectangleF LayoutBounds;
        public LinearGradientBrush FillBrush;
        public LinearGradientBrush OutlineBrush;

        #endregion Private Variables

        #region Public Methods
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool UpdateCachedValues(RectangleF bounds, RectangleF targetBounds, Color startColor, Color endColor, Color midColor, Color borderColor, BarOrientation state)
        {
            // The && chain stops at the first differing field, but the assignments below run
            // regardless, so the cache always holds the latest call. A change to the mid color
            // alone still returns false.
            bool unchanged = CachedBounds.Equals(bounds)
                && CachedTargetBounds.Equals(targetBounds)
                && CachedStartColor.Equals(startColor)
                && CachedEndColor.Equals(endColor)
                && CachedMidColor.Equals(midColor)
                && CachedBorderColor.Equals(borderColor)
                && CachedState == state;

            CachedBounds = bounds;
            CachedTargetBounds = targetBounds;
            CachedStartColor = startColor;
            CachedEndColor = endColor;
            CachedMidColor = midColor;
            CachedBorderColor = borderColor;
            CachedState = state;

            return unchanged;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Dispose(bool disposing)
        {
            // A non-null OutlineBrush is taken to mean both brushes are present. Each brush goes
            // through DisposeBrush, which casts to Brush and calls Dispose. Both are then nulled,
            // so repeated disposal does nothing here.
            if (OutlineBrush != null)
            {
                DisposeBrush(OutlineBrush);
                DisposeBrush(FillBrush);
                OutlineBrush = null;
                FillBrush = null;
            }

            // Base disposal runs last, on every call, whether or not the brushes were released
            // above.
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
