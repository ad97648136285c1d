/*
 * Stores the last rectangle, fill and stroke colors and BarOrientation token passed to
 * RefreshCachedState, plus further colors and a clip rectangle in public fields. It reports
 * whether that state changed. It holds no GDI+ objects and overrides no disposal method.
 */
using System;
using System.Drawing;
using DisposalChain;
using TextDrawing;

namespace Outlines2 {
    public class OutlinePanel: DisposablePair
    {
        #region Private Variables

        public Rectangle CachedRect;
        public Color CachedFillColor;
        public Color CachedStrokeColor;
        public BarOrientation CachedToken;
        public Color HighlightColor;
        public Color ShadowColor;
        public Color BorderColor;
        public Color AccentColor;
        public Rectangle ClipBounds;

        #endregion Private Variables

        #region Public Methods
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool RefreshCachedState(Rectangle rect, Color fillColor, Color strokeColor, BarOrientation token)
        {
            // Uses integer Rectangle equality, so a one-pixel change in position or size yields
            // false. The stored values are replaced either way.
            bool unchanged = CachedRect.Equals(rect)
                && CachedFillColor.Equals(fillColor)
                && CachedStrokeColor.Equals(strokeColor)
                && CachedToken == token;

            CachedRect = rect;
            CachedFillColor = fillColor;
            CachedStrokeColor = strokeColor;
            CachedToken = token;

            return unchanged;
        }
        #endregion Public Methods
    }
}
