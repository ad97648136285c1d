/*
 * Holds the last bounds, colours, scale factors and orientation of a radial fill next to its path
 * and path gradient brush. UpdateGradient reports whether these changed and stores them, and
 * Dispose frees the path and brush.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Disposal;
using TextDrawing;

namespace RadialFills
{
    public class RadialGradientFill : DisposableBase
    {
        public RectangleF Bounds;
		public Color StartColor;
		public Color EndColor;
		public float ScaleX;
		public float ScaleY;
        public BarOrientation Direction;

        public RectangleF Region;

        public GraphicsPath Path;

        public PathGradientBrush PathBrush;

        #region Operations - Equality

        public bool UpdateGradient(RectangleF bounds, Color startColor, Color endColor, float scaleX, float scaleY, BarOrientation direction)
        {
            // Scales are compared with exact float equality, so 1.5f against 1.50001f is a change
            // and a NaN scale never matches.
            bool retVal = bounds.Equals(Bounds) &&
            startColor.Equals(StartColor) &&
				endColor.Equals(EndColor) &&
				scaleX == ScaleX &&
				scaleY == ScaleY &&
				Direction == direction;
			Bounds = bounds;
            StartColor = startColor;
            EndColor = endColor;
            ScaleX = scaleX;
            ScaleY = scaleY;
            Direction = direction;
            return retVal;
        }

        #endregion Operations - Equality

        #region IDisposable Members

        public override void Dispose(bool disposing)
        {
            // Path and brush are checked separately, so either may be null without breaking
            // Dispose.
            if (Path != null)
            {
                Path.Dispose();
                Path = null;
            }
            if (PathBrush != null)
			{
				PathBrush.Dispose();
				PathBrush = null;
			}
			
            base.Dispose(disposing);
        }

       #endregion IDisposable Members
    }
}
