/*
 * Holds four cached drawing objects keyed by a rectangle and three colours from the three-colour
 * matcher, and releases them together on disposal.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using RectThreeColorMatching;

namespace PathGradientResources
{
	public class GradientPathHolder : RectThreeColorMatcher
	{
		public SolidBrush BaseBrush;

		public GraphicsPath OutlinePath;

		public LinearGradientBrush FillGradient;

		public LinearGradientBrush StrokeBrush;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GradientPathHolder(Rectangle bounds, Color first, Color second, Color third)
			: base(bounds, first, second, third)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose(bool disposing)
		{
			// Only BaseBrush is tested, so the other three fields must be non-null whenever it is
			// set, or the calls below throw NullReferenceException.
			if (BaseBrush != null)
			{
				BaseBrush.Dispose();
				BaseBrush = null;
				OutlinePath.Dispose();
				OutlinePath = null;
				FillGradient.Dispose();
				FillGradient = null;
				StrokeBrush.Dispose();
				StrokeBrush = null;
			}
			base.Dispose(disposing);
		}
	}
}
