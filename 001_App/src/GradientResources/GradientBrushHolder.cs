/*
 * Pairs a cached gradient brush with the rectangle and two colours it belongs to, which are kept
 * by the inherited two-colour matcher.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using RectTwoColorMatching;

namespace GradientResources
{
	public class GradientBrushHolder : RectTwoColorMatcher
	{
		public LinearGradientBrush GradientFill;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GradientBrushHolder(Rectangle bounds, Color first, Color second)
			: base(bounds, first, second)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose(bool disposing)
		{
			// The null check lets a repeated disposal skip the brush, while the base chain still
			// runs.
			if (GradientFill != null)
			{
				GradientFill.Dispose();
				GradientFill = null;
			}
			base.Dispose(disposing);
		}
	}
}
