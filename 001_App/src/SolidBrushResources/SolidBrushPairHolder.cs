/*
 * Keeps two solid brushes for a rectangle and two colours, and releases both before the inherited
 * disposal.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using RectTwoColorMatching;

namespace SolidBrushResources
{
	public class SolidBrushPairHolder : RectTwoColorMatcher
	{
		public SolidBrush PrimaryBrush;

		public SolidBrush SecondaryBrush;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SolidBrushPairHolder(Rectangle bounds, Color first, Color second)
			: base(bounds, first, second)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose(bool disposing)
		{
			// PrimaryBrush gates both, so SecondaryBrush must be set whenever it is; clearing the
			// fields lets a repeated call pass through.
			if (PrimaryBrush != null)
			{
				PrimaryBrush.Dispose();
				PrimaryBrush = null;
				SecondaryBrush.Dispose();
				SecondaryBrush = null;
			}
			base.Dispose(disposing);
		}
	}
}
