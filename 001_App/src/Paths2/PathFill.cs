/*
 * Caches bounds and fill and stroke colors for a path-based drawing, along with three GraphicsPath
 * objects and three SolidBrush objects held in public fields. UpdateCachedValues compares and
 * stores the three inputs. Dispose frees all six GDI+ objects, routing the paths through the
 * static DisposePath helper.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Disposal;

namespace Paths2 {
    public class PathFill: DisposableBase
    {
        #region Private Variables

        public RectangleF CachedBounds;
        public Color CachedFillColor;
        public Color CachedStrokeColor;
        public GraphicsPath OutlinePath;
        public GraphicsPath HighlightPath;
        public GraphicsPath ShadowPath;
        public SolidBrush FillBrush;
        public SolidBrush StrokeBrush;
        public SolidBrush TextBrush;

        #endregion Private Variables

        #region Public Methods
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool UpdateCachedValues(RectangleF bounds, Color fillColor, Color strokeColor)
        {
            // No BarOrientation value takes part here, so only the bounds and the two colors
            // decide the result. All three are stored whatever the result is.
            bool unchanged = CachedBounds.Equals(bounds)
                && CachedFillColor.Equals(fillColor)
                && CachedStrokeColor.Equals(strokeColor);

            CachedBounds = bounds;
            CachedFillColor = fillColor;
            CachedStrokeColor = strokeColor;

            return unchanged;
        }
     
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Dispose(bool disposing)
        {
            // OutlinePath decides whether anything is released. If it is null, none of the six
            // objects is touched. Otherwise all six are disposed and every field is cleared, so a
            // later call does nothing here.
            if (OutlinePath != null)
            {
                DisposePath(OutlinePath);
                DisposePath(HighlightPath);
                DisposePath(ShadowPath);
                FillBrush.Dispose();
                StrokeBrush.Dispose();
                TextBrush.Dispose();

                OutlinePath = null;
                HighlightPath = null;
                ShadowPath = null;
                FillBrush = null;
                StrokeBrush = null;
                TextBrush = null;
            }

            base.Dispose(disposing);
        }
        #endregion Public Methods

        #region Core Inline Methods
        /// <summary>
        /// Casts its argument to GraphicsPath before disposing it, so an argument of any other type
        /// throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposePath(object a)
        {
            ((GraphicsPath) a).Dispose();
        }

        #endregion Core Inline Methods
    }
}
