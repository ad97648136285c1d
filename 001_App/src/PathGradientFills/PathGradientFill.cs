/*
 * Holds the last area, colours and orientation of a path gradient fill next to its path and brush.
 * UpdateGradient reports and stores changes, and Dispose frees the pair.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Disposal;
using TextDrawing;

namespace PathGradientFills
{
    public class PathGradientFill : DisposableBase
    {
        public RectangleF Area;
		public Color StartColor;
		public Color EndColor;
        public BarOrientation Direction;
        /// <summary>
        /// Bounds is separate from Area and plays no part in the change check.
        /// </summary>
        public RectangleF Bounds;

        public GraphicsPath Path;

        public PathGradientBrush PathBrush;

        #region Operations - Equality

        public bool UpdateGradient(RectangleF area, Color startColor, Color endColor, BarOrientation direction)
        {
			// True only when area, both colours and orientation match; the new values are kept
			// either way.
			bool retVal = area.Equals(Area) &&
            startColor.Equals(StartColor) &&
				EndColor.Equals(endColor) &&
				Direction == direction;
			Area = area;
            StartColor = startColor;
            EndColor = endColor;
            Direction = direction;
            return retVal;
        }

        #endregion Operations - Equality

        #region IDisposable Members

        public override void Dispose(bool disposing)
        {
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
