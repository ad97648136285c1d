/*
 * Caches a gradient fill brush, an outline pen and a clip path for one rectangle and two colours,
 * and frees all three on disposal.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using RectTwoColorMatching;

namespace PenPathResources
{
	public class PenBrushPathHolder : RectTwoColorMatcher
	{
		public LinearGradientBrush FillBrush;

		public Pen OutlinePen;

		public GraphicsPath ClipPath;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PenBrushPathHolder(Rectangle bounds, Color first, Color second)
			: base(bounds, first, second)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose(bool disposing)
		{
			// FillBrush gates all three, so the pen and the path must be set along with it.
			if (FillBrush != null)
			{
				FillBrush.Dispose();
				ClipPath.Dispose();
				OutlinePen.Dispose();
				FillBrush = null;
				ClipPath = null;
				OutlinePen = null;
			}
			base.Dispose(disposing);
		}
	}
}
