/*
 * Remembers the bounds, color, integer thickness and BarOrientation state of a panel fill,
 * alongside one LinearGradientBrush and a layout rectangle. The brush is disposed when the object
 * is disposed.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Disposal;
using TextDrawing;

namespace Panels2 {
    public class PanelFill: DisposableBase
    {
        #region Private Variables

        public RectangleF CachedBounds;
        public Color CachedColor;
        public int CachedThickness;
        public BarOrientation CachedState;
        public RectangleF LayoutBounds;
        public LinearGradientBrush GradientBrush;

        #endregion Private Variables

        #region Public Methods
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool RefreshCachedState(RectangleF bounds, Color color, int thickness, BarOrientation state)
        {
            // RectangleF.Equals compares floats exactly, so bounds differing only slightly, such
            // as an X of 10.0 versus 10.0001, count as a change and return false.
            bool unchanged = CachedBounds.Equals(bounds)
                && CachedColor.Equals(color)
                && CachedThickness == thickness
                && CachedState == state;

            CachedBounds = bounds;
            CachedColor = color;
            CachedThickness = thickness;
            CachedState = state;

            return unchanged;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Dispose(bool disposing)
        {
            // The null check and reset let Dispose run more than once without disposing the brush
            // twice. The base disposal still runs each time.
            if (GradientBrush != null)
            {
                GradientBrush.Dispose();
                GradientBrush = null;
            }

            base.Dispose(disposing);
        }
        #endregion Public Methods
    }
}
