/*
 * Holds the last bounds and fill colour of a path fill next to its graphics path and path gradient
 * brush.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Disposal;

namespace PathFills
{
    public class PathFill : DisposableBase
    {
        public RectangleF Bounds;

		public Color FillColor;
		

        public GraphicsPath Path;
        public PathGradientBrush PathBrush;

        #region Operations - Equality

        public bool UpdatePath(RectangleF bounds, Color fillColor)
        {
			// True only if bounds and colour both match; both are then stored regardless of the
			// result.
			bool retVal = bounds.Equals(Bounds) &&
			fillColor.Equals(FillColor);
			
            Bounds = bounds;
            FillColor = fillColor;
            return retVal;
        }

        #endregion Operations - Equality

        #region IDisposable Members

        public override void Dispose(bool disposing)
        {
            // Path and brush are released as a pair, keyed on Path.
            if (Path != null)
            {
                Path.Dispose();
				PathBrush.Dispose();
                Path = null;
				PathBrush = null;
            }
			
            base.Dispose(disposing);
        }

       #endregion IDisposable Members
    }
}
