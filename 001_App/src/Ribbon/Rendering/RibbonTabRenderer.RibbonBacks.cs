/*
 * Paints the ribbon's button, tab, background and group frame shapes, with colors taken from a
 * RibbonColorScheme for the given state. Each paint method takes the IDisposable returned by its
 * previous call and returns the one to keep for the next call. The brushes, pens and paths are
 * rebuilt only when the object passed in is of the expected holder type but no longer matches the
 * rectangle and colors, or when it is not of that type. A holder of another type is disposed and
 * replaced, so the caller owns whatever object comes back.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using App.Rendering.Paths;
using RibbonBackColors;
using PaintContexts;
using SmoothingScopes;
using GradientResources;
using PenPathResources;
using ElementRenderers;

namespace Ribbon.Rendering
{
	public partial class RibbonTabRenderer : RendererBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual IDisposable PaintRibbonButton(PaintContext context, Rectangle paintRect, Styling4.RenderContext state, RibbonColorScheme palette, bool disabled, IDisposable resources)
		{
			// An empty or negative-sized rectangle draws nothing and hands back the cached object
			// untouched, so the cache survives until a real size arrives.
			if (paintRect.Width <= 0 || paintRect.Height <= 0)
			{
				return resources;
			}
			// All five colors are read on every call because the cache test compares all of them
			// with the stored ones.
			Color color1 = palette.GetRibbonBackColor1(state);
			Color color2 = palette.GetRibbonBackColor2(state);
			Color color3 = palette.GetRibbonBackColor3(state);
			Color color4 = palette.GetRibbonBackColor4(state);
			Color color5 = palette.GetRibbonBackColor5(state);
			bool rebuild = true;
			MultiPathRenderer renderer;
			if (resources is MultiPathRenderer)
			{
				renderer = (MultiPathRenderer)resources;
				// Reuse needs an exact match of the rectangle and all five colors; any change in
				// size or state color forces a full rebuild below.
				rebuild = !renderer.MatchesRectAndFiveColors(paintRect, color1, color2, color3, color4, color5);
			}
			else
			{
				if (resources != null)
				{
					resources.Dispose();
				}
				// A fresh renderer still leaves rebuild true, so its paths, brush and pens are
				// created in the block below.
				renderer = new MultiPathRenderer(paintRect, color1, color2, color3, color4, color5);
				resources = renderer;
			}
			if (rebuild)
			{
				// Dispose is called on the same object before its paths, brush and pens are
				// reassigned, so the object is reused after Dispose rather than replaced.
				renderer.Dispose();
				GraphicsPath outerPath = new GraphicsPath();
				GraphicsPath innerPath = new GraphicsPath();
				GraphicsPath centerPath = new GraphicsPath();
				// The outline sits inside paintRect with a 1px left, 3px right, 2px top and 3px
				// bottom inset. For X=0, Y=0, Width=100, Height=30 this gives left=1, right=97,
				// top=2, bottom=27, and middle=2+25/2=14 by integer division.
				int left = paintRect.X + 1;
				int right = paintRect.Right - 3;
				int top = paintRect.Y + 2;
				int bottom = paintRect.Bottom - 3;
				int middle = top + (bottom - top) / 2;
				// The outline runs counter-clockwise from the bottom edge. The left side is a
				// straight slant from (left+7, bottom-15) up to the top-left corner, and the right
				// side is rounded through small steps that bulge 0.4px out at middle.
				outerPath.AddLine(right - 8, bottom, left + 10.75f, bottom);
				outerPath.AddLine(left + 10.75f, bottom, left + 10, bottom - 8f);
				outerPath.AddLine(left + 10, bottom - 8f, left + 9, bottom - 11f);
				outerPath.AddLine(left + 9, bottom - 11f, left + 8, bottom - 13f);
				outerPath.AddLine(left + 8, bottom - 13f, left + 7, bottom - 15f);
				outerPath.AddLine(left + 7, bottom - 15f, left + 1, top + 0.25f);
				outerPath.AddLine(left + 1, top + 0.25f, left - 1, top + 0.25f);
				outerPath.AddLine(left - 1, top + 0.25f, right - 8, top + 0.25f);
				outerPath.AddLine(right - 8, top + 0.25f, right - 5, top + 1);
				outerPath.AddLine(right - 5, top + 1, right - 1, top + 5);
				outerPath.AddLine(right - 1, top + 5, right, top + 8);
				outerPath.AddLine(right, top + 8, right + 0.4f, middle);
				outerPath.AddLine(right + 0.4f, middle, right, bottom - 8.25f);
				outerPath.AddLine(right, bottom - 8.25f, right - 1, bottom - 5.25f);
				outerPath.AddLine(right - 1, bottom - 5.25f, right - 5, bottom - 1.25f);
				outerPath.AddLine(right - 5, bottom - 1.25f, right - 8, bottom);
				// This open stroke runs along the top and bends down into the top-right corner. It
				// is drawn with the border pen before the fill, so only the parts outside the fill
				// stay visible.
				innerPath.AddLine(paintRect.Left - 1, paintRect.Top + 1.25f, paintRect.Right - 11, paintRect.Top + 1.25f);
				innerPath.AddLine(paintRect.Right - 11, paintRect.Top + 1.5f, paintRect.Right - 8, paintRect.Top + 2.25f);
				innerPath.AddLine(paintRect.Right - 8, paintRect.Top + 2.25f, paintRect.Right - 5, paintRect.Top + 5.75f);
				// This open stroke traces the bottom-left, the bottom edge and the bottom-right
				// corner, lying just outside the outline's bottom edge to give it a thicker lower
				// border.
				centerPath.AddLine(paintRect.Left + 10.75f, paintRect.Bottom - 11, paintRect.Left + 10.75f, paintRect.Bottom - 5);
				centerPath.AddLine(paintRect.Left + 10.75f, paintRect.Bottom - 5, paintRect.Left + 13, paintRect.Bottom - 2);
				centerPath.AddLine(paintRect.Left + 13, paintRect.Bottom - 2, paintRect.Right - 11, paintRect.Bottom - 2);
				centerPath.AddLine(paintRect.Right - 11, paintRect.Bottom - 2, paintRect.Right - 8.5f, paintRect.Bottom - 3);
				centerPath.AddLine(paintRect.Right - 8.5f, paintRect.Bottom - 3, paintRect.Right - 4.5f, paintRect.Bottom - 7);
				centerPath.AddLine(paintRect.Right - 4.5f, paintRect.Bottom - 7, paintRect.Right - 2.5f, paintRect.Bottom - 9);
				centerPath.AddLine(paintRect.Right - 2.5f, paintRect.Bottom - 9, paintRect.Right - 2, paintRect.Bottom - 11);
				centerPath.AddLine(paintRect.Right - 2, paintRect.Bottom - 11, paintRect.Right - 2, paintRect.Bottom - 15);
				RectangleF rectangleF = ToRectangleF(paintRect);
				// The gradient rectangle starts 1.5px lower and is 25% taller, so with Height=30
				// it spans Y+1.5 to Y+39 and runs past the bottom of paintRect.
				rectangleF.Y += 1.5f;
				rectangleF.Height *= 1.25f;
				renderer.FillBrush = new LinearGradientBrush(rectangleF, color2, color3, 90f);
				// With a bell shape at focus 0.5, color3 is reached halfway down the gradient
				// rectangle and fades back to color2 toward both ends.
				renderer.FillBrush.SetSigmaBellShape(0.5f);
				renderer.OuterPath = outerPath;
				renderer.InnerPath = innerPath;
				renderer.CenterPath = centerPath;
				renderer.BorderPen = new Pen(color4, 2f);
				renderer.HighlightPen = new Pen(color1);
				renderer.ShadowPen = new Pen(color5);
			}
			Graphics graphics = context.NJvqDdT5Co7();
			using (new GraphicsStateScope(graphics))
			{
				// A disabled button ignores all five scheme colors and uses the inherited
				// HighlightBrush and DisabledPen on the outline only.
				if (disabled)
				{
					graphics.FillPath(HighlightBrush, renderer.OuterPath);
					graphics.DrawPath(DisabledPen, renderer.OuterPath);
				}
				else
				{
					// The order matters: the inner and center strokes are laid down first, the
					// fill then covers the parts inside the outline, and the 1px highlight outline
					// is drawn last over the fill's edge.
					graphics.DrawPath(renderer.BorderPen, renderer.InnerPath);
					graphics.DrawPath(renderer.BorderPen, renderer.CenterPath);
					graphics.FillPath(renderer.FillBrush, renderer.OuterPath);
					graphics.DrawPath(renderer.HighlightPen, renderer.OuterPath);
					// The three shadow lines sit just under the top edge, at rows Y+2, Y+3 and
					// Y+4. Each row starts further right (Left+10, +12, +14), and the last two
					// also end further right (Right-10, -8, -7).
					graphics.DrawLine(renderer.ShadowPen, paintRect.Left + 10, paintRect.Top + 2, paintRect.Right - 10, paintRect.Top + 2);
					graphics.DrawLine(renderer.ShadowPen, paintRect.Left + 12, paintRect.Top + 3, paintRect.Right - 8, paintRect.Top + 3);
					graphics.DrawLine(renderer.ShadowPen, paintRect.Left + 14, paintRect.Top + 4, paintRect.Right - 7, paintRect.Top + 4);
				}
			}
			return resources;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual IDisposable PaintRibbonTab(PaintContext context, Rectangle paintRect, Styling4.RenderContext state, RibbonColorScheme palette, bool disabled, IDisposable resources)
		{
			// Same size guard and caching as the button. The two methods differ only in the
			// outline's left side, the start of the inner and center strokes, and the missing
			// shadow lines.
			if (paintRect.Width <= 0 || paintRect.Height <= 0)
			{
				return resources;
			}
			Color color1 = palette.GetRibbonBackColor1(state);
			Color color2 = palette.GetRibbonBackColor2(state);
			Color color3 = palette.GetRibbonBackColor3(state);
			Color color4 = palette.GetRibbonBackColor4(state);
			Color color5 = palette.GetRibbonBackColor5(state);
			bool rebuild = true;
			MultiPathRenderer renderer;
			if (resources is MultiPathRenderer)
			{
				renderer = (MultiPathRenderer)resources;
				rebuild = !renderer.MatchesRectAndFiveColors(paintRect, color1, color2, color3, color4, color5);
			}
			else
			{
				if (resources != null)
				{
					resources.Dispose();
				}
				renderer = new MultiPathRenderer(paintRect, color1, color2, color3, color4, color5);
				resources = renderer;
			}
			if (rebuild)
			{
				renderer.Dispose();
				GraphicsPath outerPath = new GraphicsPath();
				GraphicsPath innerPath = new GraphicsPath();
				GraphicsPath centerPath = new GraphicsPath();
				int left = paintRect.X + 1;
				int right = paintRect.Right - 3;
				int top = paintRect.Y + 2;
				int bottom = paintRect.Bottom - 3;
				int middle = top + (bottom - top) / 2;
				// Unlike the button, the left side mirrors the right: rounded corners at top and
				// bottom and a 0.4px bulge at middle, so the tab is symmetric apart from the 1px
				// and 3px side insets.
				outerPath.AddLine(right - 8, top + 0.25f, right - 5, top + 1);
				outerPath.AddLine(right - 5, top + 1, right - 1, top + 5);
				outerPath.AddLine(right - 1, top + 5, right, top + 8);
				outerPath.AddLine(right, top + 8, right + 0.4f, middle);
				outerPath.AddLine(right + 0.4f, middle, right, bottom - 8.25f);
				outerPath.AddLine(right, bottom - 8.25f, right - 1, bottom - 5.25f);
				outerPath.AddLine(right - 1, bottom - 5.25f, right - 5, bottom - 1.25f);
				outerPath.AddLine(right - 5, bottom - 1.25f, right - 8, bottom);
				outerPath.AddLine(right - 8, bottom, left + 9, bottom);
				outerPath.AddLine(left + 9, bottom, left + 6, bottom - 1.25f);
				outerPath.AddLine(left + 6, bottom - 1.25f, left + 2, bottom - 5.25f);
				outerPath.AddLine(left + 2, bottom - 5.25f, left + 1, bottom - 8.25f);
				outerPath.AddLine(left + 1, bottom - 8.25f, left + 0.4f, middle);
				outerPath.AddLine(left + 0.4f, middle, left + 1, top + 8);
				outerPath.AddLine(left + 1, top + 8, left + 2, top + 5);
				outerPath.AddLine(left + 2, top + 5, left + 6, top + 1);
				outerPath.AddLine(left + 6, top + 1, left + 9, top + 0.25f);
				outerPath.AddLine(left + 9, top + 0.25f, right - 8, top + 0.25f);
				// The inner stroke here begins with a short diagonal from (Left+8, Top+3.25) up to
				// (Left+10, Top+1.25), which follows the tab's rounded top-left corner.
				innerPath.AddLine(paintRect.Left + 8, paintRect.Top + 3.25f, paintRect.Left + 10, paintRect.Top + 1.25f);
				innerPath.AddLine(paintRect.Left + 10, paintRect.Top + 1.25f, paintRect.Right - 11, paintRect.Top + 1.25f);
				innerPath.AddLine(paintRect.Right - 11, paintRect.Top + 1.5f, paintRect.Right - 8, paintRect.Top + 2.25f);
				innerPath.AddLine(paintRect.Right - 8, paintRect.Top + 2.25f, paintRect.Right - 5, paintRect.Top + 5.75f);
				// The center stroke starts at Left+13 on the bottom edge, with no vertical run on
				// the left, because the tab's bottom-left corner is rounded rather than slanted.
				centerPath.AddLine(paintRect.Left + 13, paintRect.Bottom - 2, paintRect.Right - 11, paintRect.Bottom - 2);
				centerPath.AddLine(paintRect.Right - 11, paintRect.Bottom - 2, paintRect.Right - 8.5f, paintRect.Bottom - 3);
				centerPath.AddLine(paintRect.Right - 8.5f, paintRect.Bottom - 3, paintRect.Right - 4.5f, paintRect.Bottom - 7);
				centerPath.AddLine(paintRect.Right - 4.5f, paintRect.Bottom - 7, paintRect.Right - 2.5f, paintRect.Bottom - 9);
				centerPath.AddLine(paintRect.Right - 2.5f, paintRect.Bottom - 9, paintRect.Right - 2, paintRect.Bottom - 11);
				centerPath.AddLine(paintRect.Right - 2, paintRect.Bottom - 11, paintRect.Right - 2, paintRect.Bottom - 15);
				RectangleF rectangleF = paintRect;
				rectangleF.Y += 1.5f;
				rectangleF.Height *= 1.25f;
				renderer.FillBrush = new LinearGradientBrush(rectangleF, color2, color3, 90f);
				renderer.FillBrush.SetSigmaBellShape(0.5f);
				renderer.OuterPath = outerPath;
				renderer.InnerPath = innerPath;
				renderer.CenterPath = centerPath;
				renderer.BorderPen = new Pen(color4, 2f);
				renderer.HighlightPen = new Pen(color1);
				renderer.ShadowPen = new Pen(color5);
			}
			Graphics graphics = context.NJvqDdT5Co7();
			using (new GraphicsStateScope(graphics))
			{
				if (disabled)
				{
					graphics.FillPath(HighlightBrush, renderer.OuterPath);
					graphics.DrawPath(DisabledPen, renderer.OuterPath);
				}
				else
				{
					graphics.DrawPath(renderer.BorderPen, renderer.InnerPath);
					graphics.DrawPath(renderer.BorderPen, renderer.CenterPath);
					graphics.FillPath(renderer.FillBrush, renderer.OuterPath);
					// Tabs get no shadow lines, only the highlight outline over the fill.
					graphics.DrawPath(renderer.HighlightPen, renderer.OuterPath);
				}
			}
			return resources;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual IDisposable PaintRibbonBackground(PaintContext context, Rectangle paintRect, Styling4.RenderContext state, RibbonColorScheme palette, IDisposable resources)
		{
			if (paintRect.Width <= 0 || paintRect.Height <= 0)
			{
				return resources;
			}
			// Only the first two scheme colors are used, so only those two and the rectangle
			// decide whether the cached brush is rebuilt.
			Color color1 = palette.GetRibbonBackColor1(state);
			Color color2 = palette.GetRibbonBackColor2(state);
			bool rebuild = true;
			GradientBrushHolder holder;
			if (resources is GradientBrushHolder)
			{
				holder = (GradientBrushHolder)resources;
				rebuild = !holder.MatchesRectAndTwoColors(paintRect, color1, color2);
			}
			else
			{
				if (resources != null)
				{
					resources.Dispose();
				}
				holder = new GradientBrushHolder(paintRect, color1, color2);
				resources = holder;
			}
			if (rebuild)
			{
				holder.Dispose();
				// The gradient rectangle is grown by 1px on every side, so the fill of paintRect
				// never touches the gradient's edges. The 90-degree angle runs from color1 at the
				// top to color2 at the bottom.
				holder.GradientFill = new LinearGradientBrush(new RectangleF(paintRect.X - 1, paintRect.Y - 1, paintRect.Width + 2, paintRect.Height + 2), color1, color2, 90f);
			}
			// The cached brush is used even when no rebuild happened; it matches the rectangle and
			// colors, as checked above.
			context.NJvqDdT5Co7().FillRectangle(holder.GradientFill, paintRect);
			return resources;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual IDisposable PaintRibbonGroupFrame(PaintContext context, Rectangle paintRect, Styling4.RenderContext state, RibbonColorScheme palette, IDisposable resources)
		{
			if (paintRect.Width <= 0 || paintRect.Height <= 0)
			{
				return resources;
			}
			// Caching works as in the background method, keyed on the rectangle and the first two
			// scheme colors.
			Color color1 = palette.GetRibbonBackColor1(state);
			Color color2 = palette.GetRibbonBackColor2(state);
			bool rebuild = true;
			PenBrushPathHolder holder;
			if (resources is PenBrushPathHolder)
			{
				holder = (PenBrushPathHolder)resources;
				rebuild = !holder.MatchesRectAndTwoColors(paintRect, color1, color2);
			}
			else
			{
				if (resources != null)
				{
					resources.Dispose();
				}
				holder = new PenBrushPathHolder(paintRect, color1, color2);
				resources = holder;
			}
			if (rebuild)
			{
				holder.Dispose();
				holder.FillBrush = new LinearGradientBrush(new RectangleF(paintRect.X - 1, paintRect.Y - 1, paintRect.Width + 2, paintRect.Height + 2), color1, color2, 90f);
				// The outline pen is made from the gradient brush, so the frame's stroke shifts
				// from color1 at the top to color2 at the bottom.
				holder.OutlinePen = new Pen(holder.FillBrush);
				// The path traces paintRect's border with each corner cut by a 2px diagonal. The
				// right and bottom edges sit 1px inside, at Right-1 and Bottom-1, so a 1px stroke
				// stays within the rectangle.
				GraphicsPath clipPath = new GraphicsPath();
				clipPath.AddLine(paintRect.Left + 2, paintRect.Top, paintRect.Right - 3, paintRect.Top);
				clipPath.AddLine(paintRect.Right - 3, paintRect.Top, paintRect.Right - 1, paintRect.Top + 2);
				clipPath.AddLine(paintRect.Right - 1, paintRect.Top + 2, paintRect.Right - 1, paintRect.Bottom - 3);
				clipPath.AddLine(paintRect.Right - 1, paintRect.Bottom - 3, paintRect.Right - 3, paintRect.Bottom - 1);
				clipPath.AddLine(paintRect.Right - 3, paintRect.Bottom - 1, paintRect.Left + 2, paintRect.Bottom - 1);
				clipPath.AddLine(paintRect.Left + 2, paintRect.Bottom - 1, paintRect.Left, paintRect.Bottom - 3);
				clipPath.AddLine(paintRect.Left, paintRect.Bottom - 3, paintRect.Left, paintRect.Top + 2);
				clipPath.AddLine(paintRect.Left, paintRect.Top + 2, paintRect.Left + 2, paintRect.Top);
				holder.ClipPath = clipPath;
			}
			// The frame is only stroked, never filled, so whatever was painted inside paintRect
			// before stays visible.
			context.NJvqDdT5Co7().DrawPath(holder.OutlinePen, holder.ClipPath);
			return resources;
		}
	}
}
