/*
 * Holds the last outer and inner bounds, the outer and inner colour pairs, orientation and angle
 * of a two-layer gradient fill, next to a solid brush and outer and inner linear gradient brushes.
 * UpdateGradient reports whether these inputs changed and stores them, and Dispose frees the
 * brushes.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Disposal;
using TextDrawing;

namespace GradientFills
{
    public class DoubleGradientFill : DisposableBase
    {
        public RectangleF Bounds;
        public RectangleF InnerBounds;
        public Color StartColor;
		public Color EndColor;
		public Color InnerStartColor;
		public Color InnerEndColor;
        public BarOrientation Direction;

        public float Angle;


        /// <summary>
        /// Region and ClipBounds are not touched by UpdateGradient.
        /// </summary>
        public RectangleF Region;

        public RectangleF ClipBounds;

        public SolidBrush SolidFill;
        public LinearGradientBrush OuterBrush;
        public LinearGradientBrush InnerBrush;

        #region Operations - Equality

        public bool UpdateGradient(RectangleF bounds, RectangleF innerBounds, Color startColor, Color endColor, Color innerStartColor, Color innerEndColor, BarOrientation direction, float angle)
        {
            // True only if all eight inputs match. RectangleF.Equals compares X, Y, Width and
            // Height, so a rectangle moved by one unit at the same size counts as a change.
            bool retVal = bounds.Equals(Bounds) &&
            innerBounds.Equals(InnerBounds) &&
            startColor.Equals(StartColor) &&
				endColor.Equals(EndColor) &&
				innerStartColor.Equals(InnerStartColor) &&
				innerEndColor.Equals(InnerEndColor) &&
				Direction == direction &&
				angle == Angle;
			Bounds = bounds;
            InnerBounds = innerBounds;
            StartColor = startColor;
            EndColor = endColor;
            InnerStartColor = innerStartColor;
            InnerEndColor = innerEndColor;
            Direction = direction;
            Angle = angle;
            return retVal;
        }

        #endregion Operations - Equality

        #region IDisposable Members

        public override void Dispose(bool disposing)
        {
			// The gradient brushes are freed only when SolidFill is set, and then as a pair keyed
			// on OuterBrush.
			if(SolidFill != null)
			{
				SolidFill.Dispose();
			SolidFill = null;

				if (OuterBrush != null)
				{
					OuterBrush.Dispose();
					InnerBrush.Dispose();
					OuterBrush = null;
					InnerBrush = null;
				}
			}
			
            base.Dispose(disposing);
        }

       #endregion IDisposable Members
    }
}
