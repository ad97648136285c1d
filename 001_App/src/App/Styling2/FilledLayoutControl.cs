/*
 * A LayoutControl that, in RenderBefore, fills its client area with a solid brush of the stored
 * color; preferred size and layout come unchanged from the base class, so the fill covers the full
 * bounds the layout context gave it.
 */
using System.Runtime.CompilerServices;
using App.Layout;
using PaintContexts;

namespace App.Styling2
{
	public class FilledLayoutControl : App.Layout.LayoutControl
	{
		private System.Drawing.Color color;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return Resources2.ResourceStrings.GetString2(276194) + Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void RenderBefore(PaintContext context)
		{
			// The using block disposes the brush after the fill, including when FillArea throws.
			using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(color))
			{
				FillArea(context.GetGraphics(), brush, ClientRectangle);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void FillArea(object graphics, object brush, System.Drawing.Rectangle bounds)
		{
			(graphics as System.Drawing.Graphics).FillRectangle(brush as System.Drawing.Brush, bounds);
		}
	}
}
