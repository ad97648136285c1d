/*
 * Builds the GDI+ paths, brushes and pens for ribbon tab buttons and paints them. Two of the
 * methods fill a SliderRenderer with an outline, a glow band and an elliptical highlight: one lays
 * them out against the right edge, the other along the bottom. PaintButtonScoped keeps one
 * TabRenderer alive between calls. The caller passes the value it returned last time back in, and
 * the geometry is rebuilt only when bounds, colours or orientation change. It then fills,
 * outlines, draws orientation-specific edges and overlays the gradient.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Ribbon.Rendering
{
	public partial class RibbonTabRenderer : ElementRenderers.RendererBase
	{
		/// <summary>
		/// Creates three new paths and several brushes and pens each call and hands them all to the
		/// slider, which keeps the references. This method never disposes them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void PaintButtonBackground(Rectangle bounds, Color edgeColor, Color glowColor, Color fillColor, global::Rendering.Sliders.SliderRenderer slider)
		{
			GraphicsPath trackPath = new GraphicsPath();
			GraphicsPath thumbPath = new GraphicsPath();
			GraphicsPath tickPath = new GraphicsPath();

			// Open outline: it runs along the bottom, bevels up the right side and comes back
			// along the top, leaving the left side unclosed.
			trackPath.AddLine(bounds.Left + 1, bounds.Bottom - 1, bounds.Right - 2.5f, bounds.Bottom - 1);
			trackPath.AddLine(bounds.Right - 2.5f, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 3);
			trackPath.AddLine(bounds.Right - 1, bounds.Bottom - 3, bounds.Right - 1, bounds.Top + 3);
			trackPath.AddLine(bounds.Right - 1, bounds.Top + 3, bounds.Right - 2.5f, bounds.Top + 1);
			trackPath.AddLine(bounds.Right - 2.5f, bounds.Top + 1, bounds.Left + 1, bounds.Top + 1);

			// The glow strip is a quarter of the width, e.g. 20 px wide gives a 5 px strip;
			// integer division drops any remainder.
			int glowWidth = bounds.Width / 4;

			// The band hugs the right edge and is glowWidth + 3 pixels wide, with 3-pixel diagonal
			// corners on its inner side.
			thumbPath.AddLine(bounds.Right - 1, bounds.Bottom - 2, bounds.Right - 2, bounds.Bottom - 1);
			thumbPath.AddLine(bounds.Right - 2, bounds.Bottom - 1, bounds.Right - 2 - glowWidth, bounds.Bottom - 1);
			thumbPath.AddLine(bounds.Right - 2 - glowWidth, bounds.Bottom - 1, bounds.Right - 5 - glowWidth, bounds.Bottom - 4);
			thumbPath.AddLine(bounds.Right - 5 - glowWidth, bounds.Bottom - 4, bounds.Right - 5 - glowWidth, bounds.Top + 4);
			thumbPath.AddLine(bounds.Right - 5 - glowWidth, bounds.Top + 4, bounds.Right - 2 - glowWidth, bounds.Top + 1);
			thumbPath.AddLine(bounds.Right - 2 - glowWidth, bounds.Top + 1, bounds.Right - 2, bounds.Top + 2);
			thumbPath.AddLine(bounds.Right - 2, bounds.Top + 2, bounds.Right - 1, bounds.Top + 2);

			// At 180 degrees the gradient starts at edgeColor on the right of this strip and fades
			// leftward to TransparentColor() across glowWidth + 5 pixels.
			RectangleF gradientBounds = new RectangleF(bounds.Right - glowWidth - 5, bounds.Top, glowWidth + 5, bounds.Height);
			slider.GradientBrush = new LinearGradientBrush(gradientBounds, edgeColor, TransparentColor(), 180f);

			// The ellipse is centred on the left edge and vertically on the bounds. For example,
			// 50x20 gives ellipseWidth 20 and ellipseHeight 24, so ThumbBounds is (Left-20, Top-2,
			// 40, 24); the (24-20)/2 offset uses integer division.
			int ellipseWidth = (int)(bounds.Width * 0.4f);
			int ellipseHeight = (int)(bounds.Height * 1.2f);
			slider.TrackBounds = new RectangleF(bounds.Left + 1, bounds.Top + 2, bounds.Width - 2, bounds.Height - 3);
			slider.ThumbBounds = new RectangleF(bounds.Left - ellipseWidth, bounds.Top - (ellipseHeight - bounds.Height) / 2, ellipseWidth * 2, ellipseHeight);

			// For very small bounds the casts truncate to zero (width 2 gives (int)0.8 = 0). In
			// that case tickPath stays empty and HighlightBrush is not assigned by this call.
			if (slider.ThumbBounds.Width > 0 && slider.ThumbBounds.Height > 0)
			{
				tickPath.AddEllipse(slider.ThumbBounds);
				slider.HighlightBrush = new PathGradientBrush(tickPath);
				slider.HighlightBrush.CenterColor = glowColor;
				// The glow is glowColor at the ellipse centre, which lies on the left edge of
				// bounds, and fades to transparent at the rim.
				slider.HighlightBrush.CenterPoint = new PointF(slider.ThumbBounds.Left + slider.ThumbBounds.Width / 2f, slider.ThumbBounds.Top + slider.ThumbBounds.Height / 2f);
				slider.HighlightBrush.SurroundColors = new Color[] { Color.Transparent };
			}

			slider.FillBrush = new SolidBrush(fillColor);
			slider.BorderPen = new Pen(fillColor);
			slider.TickPen = new Pen(edgeColor);
			slider.TrackPath = trackPath;
			slider.ThumbPath = thumbPath;
			slider.TickPath = tickPath;
		}

		/// <summary>
		/// Same construction as PaintButtonBackground, rotated so that the glow band lies along the
		/// bottom and the highlight ellipse sits on the top edge.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void PaintButtonSurface(Rectangle bounds, Color edgeColor, Color glowColor, Color fillColor, global::Rendering.Sliders.SliderRenderer slider)
		{
			GraphicsPath trackPath = new GraphicsPath();
			GraphicsPath thumbPath = new GraphicsPath();
			GraphicsPath tickPath = new GraphicsPath();

			// Open outline down the left side, along the bottom and up the right side; the top is
			// left unclosed.
			trackPath.AddLine(bounds.Left, bounds.Top + 1, bounds.Left, bounds.Bottom - 2.5f);
			trackPath.AddLine(bounds.Left, bounds.Bottom - 2.5f, bounds.Left + 2, bounds.Bottom - 1);
			trackPath.AddLine(bounds.Left + 2, bounds.Bottom - 1, bounds.Right - 4, bounds.Bottom - 1);
			trackPath.AddLine(bounds.Right - 4, bounds.Bottom - 1, bounds.Right - 2, bounds.Bottom - 2.5f);
			trackPath.AddLine(bounds.Right - 2, bounds.Bottom - 2.5f, bounds.Right - 2, bounds.Top + 1);

			int glowHeight = bounds.Height / 4;

			// Bottom band glowHeight + 3 pixels tall, with its bevelled corners at the top.
			thumbPath.AddLine(bounds.Left + 2, bounds.Bottom - 1, bounds.Left + 1, bounds.Bottom - 2);
			thumbPath.AddLine(bounds.Left + 1, bounds.Bottom - 2, bounds.Left + 1, bounds.Bottom - 2 - glowHeight);
			thumbPath.AddLine(bounds.Left + 1, bounds.Bottom - 2 - glowHeight, bounds.Left + 4, bounds.Bottom - 5 - glowHeight);
			thumbPath.AddLine(bounds.Left + 4, bounds.Bottom - 5 - glowHeight, bounds.Right - 5, bounds.Bottom - 5 - glowHeight);
			thumbPath.AddLine(bounds.Right - 5, bounds.Bottom - 5 - glowHeight, bounds.Right - 2, bounds.Bottom - 2 - glowHeight);
			thumbPath.AddLine(bounds.Right - 2, bounds.Bottom - 2 - glowHeight, bounds.Right - 2, bounds.Bottom - 2);
			thumbPath.AddLine(bounds.Right - 2, bounds.Bottom - 2, bounds.Right - 3, bounds.Bottom - 1);

			// At 270 degrees the gradient goes from edgeColor at the bottom upward to transparent;
			// the rectangle ends at Bottom - 1.
			RectangleF gradientBounds = new RectangleF(bounds.Left, bounds.Bottom - 6 - glowHeight, bounds.Width, glowHeight + 5);
			slider.GradientBrush = new LinearGradientBrush(gradientBounds, edgeColor, TransparentColor(), 270f);

			// For 50x20: ellipseWidth 60, ellipseHeight 8, ThumbBounds (Left-5, Top-8, 60, 16),
			// centred horizontally and straddling the top edge.
			int ellipseWidth = (int)(bounds.Width * 1.2f);
			int ellipseHeight = (int)(bounds.Height * 0.4f);
			slider.TrackBounds = new RectangleF(bounds.Left + 1, bounds.Top + 1, bounds.Width - 3, bounds.Height - 2);
			slider.ThumbBounds = new RectangleF(bounds.Left - (ellipseWidth - bounds.Width) / 2, bounds.Top - ellipseHeight, ellipseWidth, ellipseHeight * 2);

			if (slider.ThumbBounds.Width > 0 && slider.ThumbBounds.Height > 0)
			{
				tickPath.AddEllipse(slider.ThumbBounds);
				slider.HighlightBrush = new PathGradientBrush(tickPath);
				slider.HighlightBrush.CenterColor = glowColor;
				// Bottom - 1 - Height/2 works out to Top - 1; with the 50x20 example the centre is
				// (Left+25, Top-1), one pixel above the bounds.
				slider.HighlightBrush.CenterPoint = new PointF(slider.ThumbBounds.Left + slider.ThumbBounds.Width / 2f, slider.ThumbBounds.Bottom - 1f - slider.ThumbBounds.Height / 2f);
				slider.HighlightBrush.SurroundColors = new Color[] { Color.Transparent };
			}

			slider.FillBrush = new SolidBrush(fillColor);
			slider.BorderPen = new Pen(fillColor);
			slider.TickPen = new Pen(edgeColor);
			slider.TrackPath = trackPath;
			slider.ThumbPath = thumbPath;
			slider.TickPath = tickPath;
		}

		/// <summary>
		/// Returns the cache object the caller must pass back on the next call. Empty bounds paint
		/// nothing and return the cache unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual IDisposable PaintButtonScoped(PaintContexts.PaintContext context, Rectangle bounds, Styling4.RenderContext renderContext, RibbonBackColors.RibbonColorScheme colorScheme, TextDrawing.BarOrientation orientation, IDisposable cache)
		{
			if (bounds.Width <= 0 || bounds.Height <= 0)
				return cache;

			Color borderColor = colorScheme.GetRibbonBackColor1(renderContext);
			Color highlightColor = colorScheme.GetRibbonBackColor2(renderContext);
			Color fillColor = colorScheme.GetRibbonBackColor3(renderContext);
			Color gradientStart = colorScheme.GetRibbonBackColor4(renderContext);
			Color gradientEnd = colorScheme.GetRibbonBackColor5(renderContext);

			bool rebuild = true;
			TabDrawing.TabRenderer tab;
			// A null cache, or one of any other type, is replaced. A non-null old cache is
			// disposed first, and the new tab is always rebuilt because rebuild stays true.
			if (cache == null || !(cache is TabDrawing.TabRenderer))
			{
				if (cache != null)
					cache.Dispose();
				tab = new TabDrawing.TabRenderer(bounds, borderColor, highlightColor, fillColor, gradientStart, gradientEnd, orientation);
				cache = tab;
			}
			else
			{
				tab = (TabDrawing.TabRenderer)cache;
				// A reused tab keeps its paths and brushes unless TabMatches reports that the
				// bounds, any of the five colours or the orientation differ.
				rebuild = !TabMatches(tab, bounds, borderColor, highlightColor, fillColor, gradientStart, gradientEnd, orientation);
			}

			if (rebuild)
			{
				// DisposeItem runs on the tab before its path, brushes and pens are replaced.
				DisposeItem(tab);
				// An orientation outside these four cases builds no path, leaving TabPath, Bounds
				// and GradientBrush as they were.
				switch (orientation)
				{
					case TextDrawing.BarOrientation.Top:
						BuildTabButtonPath(this, bounds, gradientStart, gradientEnd, tab);
						break;
					case TextDrawing.BarOrientation.Bottom:
						BuildTabBottomGradientPath(this, bounds, gradientStart, gradientEnd, tab);
						break;
					case TextDrawing.BarOrientation.Left:
						BuildTabButtonGradientPath(this, bounds, gradientStart, gradientEnd, tab);
						break;
					case TextDrawing.BarOrientation.Right:
						BuildTopGradientPath(bounds, gradientStart, gradientEnd, tab);
						break;
				}

				tab.FillBrush = new SolidBrush(fillColor);
				tab.BorderPen = new Pen(borderColor);
				tab.HighlightPen = new Pen(highlightColor);
				tab.ShadowPen = new Pen(fillColor);
				tab.FocusPen = new Pen(gradientEnd);
			}

			((Graphics)GraphicsOf(context)).FillPath(tab.FillBrush, tab.TabPath);

			// The border is drawn inside a GraphicsStateScope on context.NJvqDdT5Co7(). The fill
			// on the line above is not, and it runs first so the border lies over it.
			using (new SmoothingScopes.GraphicsStateScope(context.NJvqDdT5Co7()))
			{
				((Graphics)GraphicsOf(context)).DrawPath(tab.BorderPen, tab.TabPath);
			}

			switch (orientation)
			{
				case TextDrawing.BarOrientation.Top:
					DrawTabButtonEdges(this, bounds, tab, GraphicsOf(context));
					break;
				case TextDrawing.BarOrientation.Bottom:
					PaintTopEdge(bounds, tab, context.NJvqDdT5Co7());
					break;
				case TextDrawing.BarOrientation.Left:
					PaintRightEdge(bounds, tab, context.NJvqDdT5Co7());
					break;
				case TextDrawing.BarOrientation.Right:
					PaintTabLeftEdge(this, bounds, tab, context.NJvqDdT5Co7());
					break;
			}

			// The gradient rectangle is painted last, on top of the fill, border and edges.
			FillRect(context.NJvqDdT5Co7(), tab.GradientBrush, tab.Bounds);
			return cache;
		}

		/// <summary>
		/// Tab outline open at the bottom, with one-pixel outward flares at both bottom ends and
		/// 2-pixel bevels at the top corners.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void BuildButtonPath(Rectangle bounds, Color startColor, Color endColor, TabDrawing.TabRenderer tab)
		{
			GraphicsPath path = new GraphicsPath();

			path.AddLine(bounds.Left, bounds.Bottom - 2, bounds.Left + 1, bounds.Bottom - 3);
			path.AddLine(bounds.Left + 1, bounds.Bottom - 3, bounds.Left + 1, bounds.Top + 1.5f);
			path.AddLine(bounds.Left + 1, bounds.Top + 1.5f, bounds.Left + 3, bounds.Top);
			path.AddLine(bounds.Left + 3, bounds.Top, bounds.Right - 4, bounds.Top);
			path.AddLine(bounds.Right - 4, bounds.Top, bounds.Right - 2, bounds.Top + 1.5f);
			path.AddLine(bounds.Right - 2, bounds.Top + 1.5f, bounds.Right - 2, bounds.Bottom - 3);
			path.AddLine(bounds.Right - 2, bounds.Bottom - 3, bounds.Right - 1, bounds.Bottom - 2);

			// Insets left, right and top by 4 but keeps the bottom: (0,0,60,24) gives (4,4,52,20),
			// still ending at y 24.
			tab.Bounds = new Rectangle(bounds.Left + 4, bounds.Top + 4, bounds.Width - 8, bounds.Height - 4);
			// The gradient rectangle is one pixel larger on every side than tab.Bounds, e.g.
			// (3,3,54,22), so both end colours fall just outside the painted area.
			RectangleF gradientBounds = new RectangleF(tab.Bounds.Left - 1, tab.Bounds.Top - 1, tab.Bounds.Width + 2, tab.Bounds.Height + 2);
			// At 90 degrees the gradient runs from startColor at the top to endColor at the
			// bottom.
			tab.GradientBrush = new LinearGradientBrush(gradientBounds, startColor, endColor, 90f);
			tab.TabPath = path;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DrawButtonEdges(Rectangle bounds, TabDrawing.TabRenderer tab, Graphics graphics)
		{
			// Two shadow rows along the bottom, with the second inset one more pixel on each side.
			graphics.DrawLine(tab.ShadowPen, bounds.Left + 1, bounds.Bottom - 1, bounds.Right - 2, bounds.Bottom - 1);
			graphics.DrawLine(tab.ShadowPen, bounds.Left + 2, bounds.Bottom - 2, bounds.Right - 3, bounds.Bottom - 2);
			// Drawn after the shadow rows, so on the bottom row it overwrites the shadow from
			// Left+3 to Right-4.
			graphics.DrawLine(tab.FocusPen, bounds.Left + 3, bounds.Bottom - 1, bounds.Right - 4, bounds.Bottom - 1);

			// Inner highlight diagonals and verticals on both sides, then the outer lines with the
			// base class pens, all inside one GraphicsStateScope on the passed graphics.
			using (new SmoothingScopes.GraphicsStateScope(graphics))
			{
				graphics.DrawLine(tab.HighlightPen, bounds.Left + 0.5f, bounds.Bottom - 1, bounds.Left + 2, bounds.Bottom - 3);
				graphics.DrawLine(tab.HighlightPen, bounds.Left + 2, bounds.Bottom - 3, bounds.Left + 2, bounds.Top + 2);
				graphics.DrawLine(tab.HighlightPen, bounds.Right - 1.5f, bounds.Bottom - 1, bounds.Right - 3, bounds.Bottom - 3);
				graphics.DrawLine(tab.HighlightPen, bounds.Right - 3, bounds.Bottom - 3, bounds.Right - 3, bounds.Top + 2);
				graphics.DrawLine(BorderPen2, bounds.Left - 1, bounds.Bottom - 2, bounds.Left - 1, bounds.Top + 8);
				graphics.DrawLine(DarkBorderPen, bounds.Left, bounds.Bottom - 3, bounds.Left, bounds.Top + 5);
				graphics.DrawLine(CheckPen, bounds.Right - 1, bounds.Bottom - 3, bounds.Right - 1, bounds.Top + 3);
				graphics.DrawLine(BorderPen, bounds.Right, bounds.Bottom - 2, bounds.Right, bounds.Top + 7);
			}
		}

		/// <summary>
		/// Tab outline open on the right: it runs left along the bottom, bevels up the left side
		/// and returns along the top.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void BuildButtonGradientPath(Rectangle bounds, Color startColor, Color endColor, TabDrawing.TabRenderer tab)
		{
			GraphicsPath path = new GraphicsPath();

			path.AddLine(bounds.Right - 2, bounds.Bottom - 1, bounds.Right - 3, bounds.Bottom - 2);
			path.AddLine(bounds.Right - 3, bounds.Bottom - 2, bounds.Left + 1.5f, bounds.Bottom - 2);
			path.AddLine(bounds.Left + 1.5f, bounds.Bottom - 2, bounds.Left, bounds.Bottom - 4);
			path.AddLine(bounds.Left, bounds.Bottom - 4, bounds.Left, bounds.Top + 3);
			path.AddLine(bounds.Left, bounds.Top + 3, bounds.Left + 1.5f, bounds.Top + 1);
			path.AddLine(bounds.Left + 1.5f, bounds.Top + 1, bounds.Right - 3, bounds.Top + 1);
			path.AddLine(bounds.Right - 3, bounds.Top + 1, bounds.Right - 1, bounds.Top);

			// Insets left, top and bottom by 4 but keeps the right edge: (0,0,60,24) gives
			// (4,4,56,16), still ending at x 60.
			tab.Bounds = new Rectangle(bounds.Left + 4, bounds.Top + 4, bounds.Width - 4, bounds.Height - 8);
			RectangleF gradientBounds = new RectangleF(tab.Bounds.Left - 1, tab.Bounds.Top - 1, tab.Bounds.Width + 2, tab.Bounds.Height + 2);
			// At 0 degrees the gradient runs from startColor on the left to endColor on the right,
			// over a rectangle one pixel larger on each side.
			tab.GradientBrush = new LinearGradientBrush(gradientBounds, startColor, endColor, 0f);
			tab.TabPath = path;
		}
	}
}
