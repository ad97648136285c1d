/*
 * Holds the last inputs of a two-colour gradient fill (inner colours, scale factors, orientation
 * and angle) next to the solid and linear gradient brushes built for them. UpdateGradient checks
 * new inputs against the held ones and stores them, and Dispose frees both brushes.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Disposal;
using TextDrawing;

namespace DualGradients
{
    public class DualColorGradientFill : DisposableBase
    {
        public RectangleF Bounds;
		public Color StartColor;
		public Color EndColor;
		public Color InnerStartColor;
		public Color InnerEndColor;
		public float ScaleX;
		public float ScaleY;
        public BarOrientation Direction;
        public float Angle;

        public RectangleF Region;

        public SolidBrush SolidFill;
        public LinearGradientBrush GradientBrush;

        #region Operations - Equality

        public bool UpdateGradient(RectangleF bounds, Color startColor, Color endColor, Color innerStartColor, Color innerEndColor, float scaleX, float scaleY, BarOrientation direction, float angle)
        {
            // True only if every argument matches its field. Color.Equals also weighs known-colour
            // identity, so Color.Red against Color.FromArgb(255, 0, 0) reads as a change, and a
            // NaN scale or angle never matches.
            bool retVal = bounds.Equals(Bounds) &&
            startColor.Equals(StartColor) &&
				endColor.Equals(EndColor) &&
				innerStartColor.Equals(InnerStartColor) &&
				innerEndColor.Equals(InnerEndColor) &&
				scaleX == ScaleX &&
				scaleY == ScaleY &&
                Direction == direction &&
				angle == Angle;
			// Fields are overwritten whatever the result, so repeating a call with the same
			// arguments returns true.
			Bounds = bounds;
            StartColor = startColor;
            EndColor = endColor;
            InnerStartColor = innerStartColor;
            InnerEndColor = innerEndColor;
            ScaleX = scaleX;
            ScaleY = scaleY;
            Direction = direction;
            Angle = angle;
            return retVal;
        }

        #endregion Operations - Equality

        #region IDisposable Members

        public override void Dispose(bool disposing)
        {
            // Both brushes are released as a pair, keyed on SolidFill alone.
            if (SolidFill != null)
            {
                SolidFill.Dispose();
                GradientBrush.Dispose();
                SolidFill = null;
			    GradientBrush = null;
			}
			
            base.Dispose(disposing);
        }

       #endregion IDisposable Members
    }
}
