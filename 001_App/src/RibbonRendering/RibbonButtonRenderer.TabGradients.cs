/*
 * Builds and paints the faces of ribbon tabs and buttons from precomputed GDI+ paths, pens and
 * gradient brushes. PaintButtonFace is the entry point: it keeps a RenderPalette cache, rebuilds
 * its geometry and pens only when the bounds, colors or side change, then fills, outlines and adds
 * side-specific detail lines. The Build* methods fill the palette's path, area rectangle and
 * brushes, and the matching Paint* methods draw from that palette. PaintTabOutline and
 * PaintTabEdges work on a ButtonPaintSet: the first only stores paths and brushes, and the second
 * draws the top rows and side edges.
 */
using System;
using System.Runtime.CompilerServices;
using System.Drawing.Imaging;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Timers;
using System.Drawing;
using System.Windows.Forms;

namespace RibbonRendering
{
	public partial class RibbonButtonRenderer:RibbonRendererBase
	{
		/// <summary>
		/// Stores two open U-shaped outlines and their gradient brushes in renderData without
		/// drawing anything. IPath runs down the left edge, bevels the bottom corners and goes back
		/// up the right edge. Its brush rectangle is one pixel larger than bounds on every side,
		/// and the 270° angle runs the gradient from light at the bottom to dark at the top.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void PaintTabOutline(Rectangle bounds, Color light, Color dark, Color shadow, ButtonPaintSet renderData)
		{
			GraphicsPath IPath = new GraphicsPath();
			GraphicsPath BPath = new GraphicsPath();

			IPath.AddLine(bounds.Left, bounds.Top + 1, bounds.Left + 1, bounds.Top + 1);
			IPath.AddLine(bounds.Left + 1, bounds.Top + 1, bounds.Left + 1, bounds.Bottom - 2);
			IPath.AddLine(bounds.Left + 1, bounds.Bottom - 2, bounds.Left + 3, bounds.Bottom - 1);
			IPath.AddLine(bounds.Left + 3, bounds.Bottom - 1, bounds.Right - 4, bounds.Bottom - 1);
			IPath.AddLine(bounds.Right - 4, bounds.Bottom - 1, bounds.Right - 2, bounds.Bottom - 3);
			IPath.AddLine(bounds.Right - 2, bounds.Bottom - 3, bounds.Right - 2, bounds.Top + 1);
			IPath.AddLine(bounds.Right - 2, bounds.Top + 1, bounds.Right - 1, bounds.Top + 1);
			renderData.IBrush = new LinearGradientBrush
			(
				new RectangleF(bounds.Left - 1, bounds.Top - 1, bounds.Width + 2, bounds.Height + 2),
				light,
				dark,
					270
			);
			renderData.IBrush.Blend = FadeBlend2;
			renderData.IPath = IPath;

			// Narrows the copy of bounds before building BPath: Right moves in by one (+2 − 3) and
			// Bottom moves up by one. For example, (0,0,40,20) becomes X=2, Right=39, Bottom=19.
			// Because Rectangle is a struct, the caller's value is unchanged.
			bounds.X += 2;
			bounds.Width -= 3;
			bounds.Height -= 1;

			BPath.AddLine(bounds.Left, bounds.Top + 1, bounds.Left + 1, bounds.Top + 1);
			BPath.AddLine(bounds.Left + 1, bounds.Top + 1, bounds.Left + 1, bounds.Bottom - 3);
			BPath.AddLine(bounds.Left + 1, bounds.Bottom - 3, bounds.Left + 2, bounds.Bottom - 1);
			BPath.AddLine(bounds.Left + 2, bounds.Bottom - 1, bounds.Right - 4, bounds.Bottom - 1);
			BPath.AddLine(bounds.Right - 4, bounds.Bottom - 1, bounds.Right - 2, bounds.Bottom - 3);
			BPath.AddLine(bounds.Right - 2, bounds.Bottom - 3, bounds.Right - 2, bounds.Top + 1);
			BPath.AddLine(bounds.Right - 2, bounds.Top + 1, bounds.Right - 1, bounds.Top + 1);
			// The shadow gradient runs from the shadow color at alpha 32 to fully transparent,
			// shaped by ShadeBlend.
			renderData.IHighlightBrush = new LinearGradientBrush
			(
				new RectangleF(bounds.Left - 1, bounds.Top - 1, bounds.Width + 2, bounds.Height + 2),
				Color.FromArgb(32, shadow),
				Color.Transparent,
					270
			);
			renderData.IHighlightBrush.Blend = ShadeBlend;
			renderData.BPath = BPath;
		}

		/// <summary>
		/// Draws two top rows with the border pen. The row at Top+1 is one pixel shorter at each
		/// end than the row at Top, which rounds the upper corners. The two side edges stop at
		/// Bottom−4.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void PaintTabEdges(Rectangle bounds, ButtonPaintSet renderData, Graphics g)
		{
			g.DrawLine(renderData.BorderPen, bounds.Left + 2, bounds.Top + 1, bounds.Right - 3, bounds.Top + 1);
			g.DrawLine(renderData.BorderPen, bounds.Left + 1, bounds.Top, bounds.Right - 2, bounds.Top);
			GraphicsScope scope = new GraphicsScope(g);
			try
			{
				g.DrawLine(OutlinePen, bounds.Left, bounds.Top + 2, bounds.Left, bounds.Bottom - 4);
				g.DrawLine(OutlinePen, bounds.Right - 1, bounds.Top + 2, bounds.Right - 1, bounds.Bottom - 4);
			}
			finally
			{
				// Disposing the scope in finally ends it even when a DrawLine call throws.
				if (scope != null)
				{
					((IDisposable)scope).Dispose();
				}
			}
		}

		/// <summary>
		/// Returns the cache object the caller should pass in on the next call. If the incoming
		/// cache is not a RenderPalette, it is disposed and replaced by a new palette, which always
		/// triggers a rebuild. An existing palette is rebuilt only when Matches reports a change in
		/// bounds, either color or side.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual IDisposable PaintButtonFace(ButtonElement button, GraphicsContext context, Rectangle bounds, RibbonElementState state, RibbonColorTable colorTable, BorderSide side, IDisposable cache)
		{
			// An empty or negative size draws nothing and hands back the cache untouched.
			if (bounds.Width <= 0 || bounds.Height <= 0)
				return cache;

			Color backColor1 = colorTable.GetRibbonBackColor1(state);
			Color backColor2 = colorTable.GetRibbonBackColor2(state);
			bool rebuild = true;
			RenderPalette data = cache as RenderPalette;
			if (data != null)
			{
				rebuild = !data.Matches(bounds, backColor1, backColor2, side);
			}
			else
			{
				if (cache != null)
					cache.Dispose();
				data = new RenderPalette(bounds, backColor1, backColor2, side);
				cache = data;
			}

			if (rebuild)
			{
				// Dispose runs on the palette before the build methods and the six pens below
				// assign fresh resources to it. For a side value outside the four cases, no path,
				// area or brush is built, but the pens are still replaced.
				data.Dispose();
				switch (side)
				{
					case BorderSide.Top:
						BuildTabGradients(bounds, backColor2, data);
						break;
					case BorderSide.Left:
						BuildSelectedTabGradients(bounds, backColor2, data);
						break;
					case BorderSide.Right:
						PaintOuterBorder(bounds, backColor2, data);
						break;
					case BorderSide.Bottom:
						BuildRoundedBorder(bounds, backColor2, data);
						break;
				}
				data.PathPen = new Pen(backColor1);
				// These pens take backColor2 at fixed alphas: LightPen 100, MidPen 75, xLinesPen
				// 48, WPen 70 and DPen 100. The Paint* detail methods use them to step highlights
				// down in strength away from the edge.
				data.LightPen = new Pen(Color.FromArgb(100, backColor2));
				data.MidPen = new Pen(Color.FromArgb(75, backColor2));
				data.xLinesPen = new Pen(Color.FromArgb(48, backColor2));
				data.WPen = new Pen(Color.FromArgb(70, backColor2));
				data.DPen = new Pen(Color.FromArgb(100, backColor2));
			}

			// The area is filled with white first, so the translucent ABrush (alpha 134 to 50)
			// blends against white instead of whatever was painted there before.
			context.GetGraphics().FillRectangle(Brushes.White, data.AreaRect);
			context.GetGraphics().FillRectangle(data.ABrush, data.AreaRect);
			GraphicsScope scope = new GraphicsScope(context.GetGraphics());
			try
			{
				context.GetGraphics().DrawPath(data.PathPen, data.BPath);
			}
			finally
			{
				if (scope != null)
				{
					((IDisposable)scope).Dispose();
				}
			}

			// Each side uses its own detail painter, which reads the pens and the BorderPen/HPen
			// built above. Top pairs with BuildTabGradients and Left with
			// BuildSelectedTabGradients.
			switch (side)
			{
				case BorderSide.Top:
					PaintHighlightLines(bounds, data, context.GetGraphics());
					break;
				case BorderSide.Left:
					PaintTabShadow(bounds, data, context.GetGraphics());
					break;
				case BorderSide.Right:
					PaintOuterBorderLines(bounds, data, context.GetGraphics());
					break;
				case BorderSide.Bottom:
					PaintHighlights(bounds, data, context.GetGraphics());
					break;
			}
			return cache;
		}

		/// <summary>
		/// Builds a tab outline that is open at the bottom, with half-pixel float points on the
		/// beveled top corners. All three gradients use a 90° angle, so they run from top to
		/// bottom. For bounds (0,0,40,20), AreaRect is (2,3,36,17): it starts below the outline and
		/// leaves a two-pixel margin on each side.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void BuildTabGradients(Rectangle bounds, Color a, RenderPalette obj)
		{
			GraphicsPath BPath = new GraphicsPath();
			BPath.AddLine(bounds.Left, bounds.Bottom - 2, bounds.Left + 1, bounds.Bottom - 3);
			BPath.AddLine((float)(bounds.Left + 1), (float)(bounds.Bottom - 3), (float)(bounds.Left + 1), bounds.Top + 1.5f);
			BPath.AddLine((float)(bounds.Left + 1), bounds.Top + 1.5f, (float)(bounds.Left + 3), (float)bounds.Top);
			BPath.AddLine(bounds.Left + 3, bounds.Top, bounds.Right - 4, bounds.Top);
			BPath.AddLine((float)(bounds.Right - 4), (float)bounds.Top, (float)(bounds.Right - 2), bounds.Top + 1.5f);
			BPath.AddLine((float)(bounds.Right - 2), bounds.Top + 1.5f, (float)(bounds.Right - 2), (float)(bounds.Bottom - 3));
			BPath.AddLine(bounds.Right - 2, bounds.Bottom - 3, bounds.Right - 1, bounds.Bottom - 2);

			LinearGradientBrush borderBrush = new LinearGradientBrush(bounds, Color.FromArgb(125, a), Color.FromArgb(67, a), 90f);
			LinearGradientBrush highlightBrush = new LinearGradientBrush(bounds, Color.FromArgb(16, a), Color.FromArgb(67, a), 90f);
			obj.BorderPen = new Pen(borderBrush);
			obj.HPen = new Pen(highlightBrush);
			obj.AreaRect = new Rectangle(bounds.Left + 2, bounds.Top + 3, bounds.Width - 4, bounds.Height - 3);
			obj.ABrush = new LinearGradientBrush(bounds, Color.FromArgb(134, a), Color.FromArgb(50, a), 90f);
			obj.BPath = BPath;
		}

		/// <summary>
		/// Every detail line is drawn twice, first in opaque white and then in a translucent
		/// palette pen. The visible color therefore depends only on the palette, not on the
		/// background. Rows Top+1, Top+2 and Top+3 use alphas 100, 75 and 48, fading downward.
		/// LightPen's row is one pixel shorter at each end, which follows the rounded corners.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void PaintHighlightLines(Rectangle bounds, RenderPalette data, Graphics g)
		{
			g.DrawLine(Pens.White, bounds.Left + 2, bounds.Top + 3, bounds.Right - 3, bounds.Top + 3);
			g.DrawLine(data.xLinesPen, bounds.Left + 2, bounds.Top + 3, bounds.Right - 3, bounds.Top + 3);
			g.DrawLine(Pens.White, bounds.Left + 2, bounds.Top + 2, bounds.Right - 3, bounds.Top + 2);
			g.DrawLine(data.MidPen, bounds.Left + 2, bounds.Top + 2, bounds.Right - 3, bounds.Top + 2);
			g.DrawLine(Pens.White, bounds.Left + 3, bounds.Top + 1, bounds.Right - 4, bounds.Top + 1);
			g.DrawLine(data.LightPen, bounds.Left + 3, bounds.Top + 1, bounds.Right - 4, bounds.Top + 1);
			g.DrawLine(data.BorderPen, bounds.Left + 2, bounds.Top + 4, bounds.Left + 2, bounds.Bottom - 3);
			g.DrawLine(data.HPen, bounds.Right - 3, bounds.Top + 2, bounds.Right - 3, bounds.Bottom - 3);
			// The two bottom-corner diagonals on each side use WPen (alpha 70) for the inner one
			// and DPen (alpha 100) for the outer one.
			g.DrawLine(Pens.White, bounds.Left + 2, bounds.Bottom - 2, bounds.Left + 1, bounds.Bottom - 1);
			g.DrawLine(data.WPen, bounds.Left + 2, bounds.Bottom - 2, bounds.Left + 1, bounds.Bottom - 1);
			g.DrawLine(Pens.White, bounds.Right - 3, bounds.Bottom - 2, bounds.Right - 2, bounds.Bottom - 1);
			g.DrawLine(data.WPen, bounds.Right - 3, bounds.Bottom - 2, bounds.Right - 2, bounds.Bottom - 1);
			g.DrawLine(Pens.White, bounds.Left + 1, bounds.Bottom - 2, bounds.Left, bounds.Bottom - 1);
			g.DrawLine(data.DPen, bounds.Left + 1, bounds.Bottom - 2, bounds.Left, bounds.Bottom - 1);
			g.DrawLine(Pens.White, bounds.Right - 2, bounds.Bottom - 2, bounds.Right - 1, bounds.Bottom - 1);
			g.DrawLine(data.DPen, bounds.Right - 2, bounds.Bottom - 2, bounds.Right - 1, bounds.Bottom - 1);
		}

		/// <summary>
		/// Builds the same outline rotated for a vertical layout: it starts at the lower right,
		/// runs along the bottom to the left edge, up that edge and back along the top, leaving the
		/// right side open. With a 0° angle the gradients run from left to right. For bounds
		/// (0,0,40,20), AreaRect is (3,2,37,16).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void BuildSelectedTabGradients(Rectangle bounds, Color a, RenderPalette obj)
		{
			GraphicsPath BPath = new GraphicsPath();
			BPath.AddLine(bounds.Right - 2, bounds.Bottom - 1, bounds.Right - 3, bounds.Bottom - 2);
			BPath.AddLine((float)(bounds.Right - 3), (float)(bounds.Bottom - 2), bounds.Left + 1.5f, (float)(bounds.Bottom - 2));
			BPath.AddLine(bounds.Left + 1.5f, (float)(bounds.Bottom - 2), (float)bounds.Left, (float)(bounds.Bottom - 4));
			BPath.AddLine(bounds.Left, bounds.Bottom - 4, bounds.Left, bounds.Top + 3);
			BPath.AddLine((float)bounds.Left, (float)(bounds.Top + 3), bounds.Left + 1.5f, (float)(bounds.Top + 1));
			BPath.AddLine(bounds.Left + 1.5f, (float)(bounds.Top + 1), (float)(bounds.Right - 3), (float)(bounds.Top + 1));
			BPath.AddLine(bounds.Right - 3, bounds.Top + 1, bounds.Right - 2, bounds.Top);

			LinearGradientBrush borderBrush = new LinearGradientBrush(bounds, Color.FromArgb(125, a), Color.FromArgb(67, a), 0f);
			LinearGradientBrush highlightBrush = new LinearGradientBrush(bounds, Color.FromArgb(16, a), Color.FromArgb(67, a), 0f);
			obj.BorderPen = new Pen(borderBrush);
			obj.HPen = new Pen(highlightBrush);
			obj.AreaRect = new Rectangle(bounds.Left + 3, bounds.Top + 2, bounds.Width - 3, bounds.Height - 4);
			obj.ABrush = new LinearGradientBrush(bounds, Color.FromArgb(134, a), Color.FromArgb(50, a), 0f);
			obj.BPath = BPath;
		}

		/// <summary>
		/// Mirrors PaintHighlightLines for the vertical layout. The white-then-translucent
		/// highlight columns sit at Left+3, Left+2 and Left+1, with alphas 48, 75 and 100.
		/// BorderPen draws the bottom edge and HPen the top edge. The diagonals at the right-hand
		/// corners use WPen for the inner pair and DPen for the outer pair.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void PaintTabShadow(Rectangle bounds, RenderPalette data, Graphics g)
		{
			g.DrawLine(Pens.White, bounds.Left + 3, bounds.Bottom - 3, bounds.Left + 3, bounds.Top + 2);
			g.DrawLine(data.xLinesPen, bounds.Left + 3, bounds.Bottom - 3, bounds.Left + 3, bounds.Top + 2);
			g.DrawLine(Pens.White, bounds.Left + 2, bounds.Bottom - 3, bounds.Left + 2, bounds.Top + 2);
			g.DrawLine(data.MidPen, bounds.Left + 2, bounds.Bottom - 3, bounds.Left + 2, bounds.Top + 2);
			g.DrawLine(Pens.White, bounds.Left + 1, bounds.Bottom - 4, bounds.Left + 1, bounds.Top + 3);
			g.DrawLine(data.LightPen, bounds.Left + 1, bounds.Bottom - 4, bounds.Left + 1, bounds.Top + 3);
			g.DrawLine(data.BorderPen, bounds.Left + 4, bounds.Bottom - 3, bounds.Right - 3, bounds.Bottom - 3);
			g.DrawLine(data.HPen, bounds.Left + 2, bounds.Top + 2, bounds.Right - 3, bounds.Top + 2);
			g.DrawLine(Pens.White, bounds.Right - 2, bounds.Bottom - 3, bounds.Right - 1, bounds.Bottom - 2);
			g.DrawLine(data.WPen, bounds.Right - 2, bounds.Bottom - 3, bounds.Right - 1, bounds.Bottom - 2);
			g.DrawLine(Pens.White, bounds.Right - 2, bounds.Top + 2, bounds.Right - 1, bounds.Top + 1);
			g.DrawLine(data.WPen, bounds.Right - 2, bounds.Top + 2, bounds.Right - 1, bounds.Top + 1);
			g.DrawLine(Pens.White, bounds.Right - 2, bounds.Bottom - 2, bounds.Right - 1, bounds.Bottom - 1);
			g.DrawLine(data.DPen, bounds.Right - 2, bounds.Bottom - 2, bounds.Right - 1, bounds.Bottom - 1);
			g.DrawLine(Pens.White, bounds.Right - 2, bounds.Top + 1, bounds.Right - 1, bounds.Top);
			g.DrawLine(data.DPen, bounds.Right - 2, bounds.Top + 1, bounds.Right - 1, bounds.Top);
		}
	}
}
