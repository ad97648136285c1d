/*
 * Holds the last bounds, enabled flag, colours and orientation of a linear gradient fill next to
 * its brush, so UpdateGradient can tell whether they changed and Dispose can free the brush.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Disposal;
using TextDrawing;

namespace GradientBrushes
{
    public class GradientFill : DisposableBase
    {
        public RectangleF Bounds;
        public bool IsEnabled;
		public Color StartColor;
		public Color EndColor;
        public BarOrientation Direction;

		public LinearGradientBrush GradientBrush;

        #region Operations - Equality

        public bool UpdateGradient(RectangleF bounds, bool isEnabled, Color startColor, Color endColor, BarOrientation direction)
        {
            // True only when all five inputs, IsEnabled included, match the held values. The
            // values are stored either way, so an unchanged second call returns true.
            bool retVal = bounds.Equals(Bounds) &&
				isEnabled.Equals(IsEnabled) &&
				StartColor.Equals(startColor) &&
				EndColor.Equals(endColor) &&
                Direction == direction;
			Bounds = bounds;
			IsEnabled = isEnabled;
			StartColor = startColor;
			EndColor = endColor;
			Direction = direction;
            return retVal;
        }

        #endregion Operations - Equality

        #region IDisposable Members

        public override void Dispose(bool disposing)
        {
            // Nulling the field lets a repeated Dispose skip the brush.
            if (GradientBrush != null)
            {
                GradientBrush.Dispose();
                GradientBrush = null;
            }
            base.Dispose(disposing);
        }

       #endregion IDisposable Members
    }
}
