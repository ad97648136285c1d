/*
 * Paints a ribbon tab background in one of four orientations, keeping the pens, brushes, paths and
 * rectangles it needs in a StatefulGradientPanel that the caller passes in and gets back as an
 * IDisposable. PaintTab checks whether the cached panel still fits the bounds, colors and
 * orientation. When it doesn't, PaintTab rebuilds it through an orientation-specific builder, then
 * fills and strokes from the panel's members in a fixed order. BuildTabPaths lays out a tab whose
 * outline is open along its bottom, and CreateTabBrushes lays out one open along its right side.
 * DrawEdgeLines and DrawHorizontalEdges add thin edge strips for the Top and Left cases.
 */
using RibbonBackColors;
using App.Rendering.StatefulGradients;
using PaintContexts;
using SmoothingScopes;
using TextDrawing;
using RibbonDrawStates;
using ElementRenderers;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace Ribbon.Rendering
{
	public partial class RibbonTabRenderer : RendererBase
	{
		/// <summary>
		/// Takes ownership of cache and returns what the caller must keep for the next paint. That
		/// is the same panel when it is reused or rebuilt, or a new panel when cache was null or of
		/// another type. With zero or negative width or height nothing is drawn and cache comes
		/// back untouched.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual IDisposable PaintTab(ControlState state, PaintContext context, Rectangle bounds, Styling4.RenderContext renderContext, RibbonColorScheme colorScheme, BarOrientation orientation, IDisposable cache)
		{
			if (bounds.Width <= 0 || bounds.Height <= 0)
			{
				return cache;
			}
			Color x = colorScheme.GetRibbonBackColor1(renderContext);
			Color y = colorScheme.GetRibbonBackColor2(renderContext);
			// A newly created panel always needs building; a cached one only when PanelMatches
			// reports that the bounds, either color or the orientation differ.
			bool rebuild = true;
			StatefulGradientPanel panel = cache as StatefulGradientPanel;
			if (panel != null)
			{
				rebuild = !PanelMatches(panel, bounds, x, y, orientation);
			}
			else
			{
				if (cache != null)
				{
					// A cache of another type can't be reused, so it is disposed here before the
					// new panel takes its place in cache.
					cache.Dispose();
				}
				panel = new StatefulGradientPanel(bounds, x, y, orientation);
				cache = panel;
			}
			if (rebuild)
			{
				// The panel is disposed and then refilled in place by the builder, so the object
				// held in cache stays the same one.
				panel.Dispose();
				// The builder chosen here writes the brushes, pens, paths and rectangles that
				// every drawing step below reads from panel.
				switch (orientation)
				{
				case BarOrientation.Right:
					BuildRightTab(this, bounds, x, y, panel);
					break;
				case BarOrientation.Bottom:
					PaintBottomTab(bounds, x, y, panel);
					break;
				case BarOrientation.Top:
					BuildTopTab(this, bounds, x, y, panel);
					break;
				case BarOrientation.Left:
					CreateTabBrushes(bounds, x, y, panel);
					break;
				}
			}
			// The three gradient layers all cover ClientRect and blend over each other in this
			// order; the translucent solid fill then covers InnerRect, the other half.
			context.NJvqDdT5Co7().FillRectangle(panel.TopBrush, panel.ClientRect);
			context.NJvqDdT5Co7().FillRectangle(panel.BottomBrush, panel.ClientRect);
			context.NJvqDdT5Co7().FillRectangle(panel.LeftBrush, panel.ClientRect);
			context.NJvqDdT5Co7().FillRectangle(panel.SolidFill, panel.InnerRect);
			// The glow brush is only built when LabelBounds has positive size, so the same check
			// guards its use; filling TextBounds twice stacks the translucent center color.
			if (panel.LabelBounds.Width > 0f && panel.LabelBounds.Height > 0f)
			{
				context.NJvqDdT5Co7().FillRectangle(panel.CenterGlowBrush, panel.TextBounds);
				context.NJvqDdT5Co7().FillRectangle(panel.CenterGlowBrush, panel.TextBounds);
			}
			// GraphicsStateScope wraps only the outline stroke; the edge strips and accent line
			// below are drawn outside it.
			using (new GraphicsStateScope(context.NJvqDdT5Co7()))
			{
				context.NJvqDdT5Co7().DrawPath(panel.OutlinePen, panel.OuterPath);
			}
			// Each orientation has its own edge routine, run after the outline and before the
			// accent line.
			switch (orientation)
			{
			case BarOrientation.Top:
				DrawEdgeLines(bounds, panel, context.NJvqDdT5Co7());
				break;
			case BarOrientation.Bottom:
				PaintSideEdges(bounds, panel, context.NJvqDdT5Co7());
				break;
			case BarOrientation.Left:
				DrawHorizontalEdges(bounds, panel, context.NJvqDdT5Co7());
				break;
			case BarOrientation.Right:
				PaintTopEdge(bounds, panel, context.NJvqDdT5Co7());
				break;
			}
			// The accent line is stroked last with the gradient pen, so it lies over every fill
			// and edge strip.
			context.NJvqDdT5Co7().DrawPath(panel.AccentPen, panel.InnerPath);
			return cache;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void BuildTabPaths(Rectangle bounds, Color outlineColor, Color fillColor, StatefulGradientPanel panel)
		{
			GraphicsPath outerPath = new GraphicsPath();
			GraphicsPath innerPath = new GraphicsPath();
			GraphicsPath shadowPath = new GraphicsPath();
			// The outer path runs up the left side, cuts short corner diagonals at the top,
			// crosses the top and comes down the right side; no segment closes the bottom.
			outerPath.AddLine(bounds.Left + 1, (float)(bounds.Bottom - 2), bounds.Left + 1, bounds.Top + 1.5f);
			outerPath.AddLine((float)(bounds.Left + 1), bounds.Top + 1.5f, (float)(bounds.Left + 3), (float)bounds.Top);
			outerPath.AddLine(bounds.Left + 3, bounds.Top, bounds.Right - 4, bounds.Top);
			outerPath.AddLine(bounds.Right - 4, (float)bounds.Top, bounds.Right - 2, bounds.Top + 1.5f);
			outerPath.AddLine((float)(bounds.Right - 2), bounds.Top + 1.5f, (float)(bounds.Right - 2), (float)(bounds.Bottom - 2));
			// The inner path is a short line one pixel inside the top edge, with one-pixel
			// diagonals at both ends.
			innerPath.AddLine(bounds.Left + 3, bounds.Top + 2, bounds.Left + 4, bounds.Top + 1);
			innerPath.AddLine(bounds.Left + 4, bounds.Top + 1, bounds.Right - 5, bounds.Top + 1);
			innerPath.AddLine(bounds.Right - 5, bounds.Top + 1, bounds.Right - 4, bounds.Top + 2);
			// Three rows go to the border and the rest split into two halves, with any odd row
			// going to the lower one; for Height 24, total is 21, upper 10, lower 11.
			int total = bounds.Height - 3;
			int upper = total / 2;
			int lower = total - upper;
			panel.ClientRect = new Rectangle(bounds.Left + 3, bounds.Top + 2, bounds.Width - 6, upper);
			panel.InnerRect = new Rectangle(bounds.Left + 3, bounds.Top + 2 + upper, bounds.Width - 6, lower);
			Rectangle rectangle = new Rectangle(bounds.Left + 3, bounds.Top + 2, bounds.Width - 6, upper + lower);
			// The gradient rectangle is ClientRect grown by one pixel on each side and half a
			// pixel above and below; TextBounds is InnerRect grown the same way.
			RectangleF rectangleF = new RectangleF((float)(panel.ClientRect.Left - 1), panel.ClientRect.Top - 0.5f, (float)(panel.ClientRect.Width + 2), (float)(panel.ClientRect.Height + 1));
			panel.TextBounds = new RectangleF((float)(panel.InnerRect.Left - 1), panel.InnerRect.Top - 0.5f, (float)(panel.InnerRect.Width + 2), (float)(panel.InnerRect.Height + 1));
			// TopBrush and BottomBrush run the 85-alpha fill color to transparent in opposite
			// horizontal directions with the same blend, and LeftBrush adds a vertical white wash
			// from alpha 28 to 125.
			panel.TopBrush = new LinearGradientBrush(rectangleF, Color.FromArgb(85, fillColor), Color.Transparent, 0f);
			panel.TopBrush.Blend = FillBlend32;
			panel.BottomBrush = new LinearGradientBrush(rectangleF, Color.FromArgb(85, fillColor), Color.Transparent, 180f);
			panel.BottomBrush.Blend = FillBlend32;
			panel.LeftBrush = new LinearGradientBrush(rectangleF, Color.FromArgb(28, Color.White), Color.FromArgb(125, Color.White), 90f);
			panel.SolidFill = new SolidBrush(Color.FromArgb(85, fillColor));
			// LabelBounds widens the interior by an eighth of its width on each side; for width 40
			// it starts 5 pixels further left and is 50 wide, so the elliptical glow reaches past
			// the tab sides.
			panel.LabelBounds = new RectangleF((float)(rectangle.Left - rectangle.Width / 8), (float)rectangle.Top, rectangle.Width * 1.25f, (float)rectangle.Height);
			if (panel.LabelBounds.Width > 0f && panel.LabelBounds.Height > 0f)
			{
				shadowPath.AddEllipse(panel.LabelBounds);
				panel.CenterGlowBrush = new PathGradientBrush(shadowPath);
				panel.CenterGlowBrush.CenterColor = Color.FromArgb(92, Color.White);
				panel.CenterGlowBrush.CenterPoint = new PointF(panel.LabelBounds.Left + panel.LabelBounds.Width / 2f, panel.LabelBounds.Top + panel.LabelBounds.Height / 2f);
				panel.CenterGlowBrush.SurroundColors = new Color[1]
				{
					Color.Transparent
				};
			}
			// The edge gradients run vertically over a rect one pixel wider on each side that
			// starts two rows below the top.
			RectangleF edgeRect = new RectangleF((float)(bounds.Left - 1), (float)(bounds.Top + 2), (float)(bounds.Width + 2), (float)(bounds.Height - 2));
			RectangleF accentRect = new RectangleF((float)(bounds.Left + 1), (float)bounds.Top, (float)(bounds.Width - 2), (float)bounds.Height);
			panel.RightBrush = new LinearGradientBrush(edgeRect, Color.Transparent, GradientEndColor, 90f);
			panel.RightBrush.Blend = BackBlend;
			panel.HighlightBrush = new LinearGradientBrush(edgeRect, Color.Transparent, GlowColor, 90f);
			panel.HighlightBrush.Blend = HighlightBlend;
			// The accent gradient runs horizontally across bounds less one pixel on each side,
			// from GradientStartColor to GradientEndColor, and the accent pen strokes with it.
			panel.AccentBrush = new LinearGradientBrush(accentRect, GradientStartColor, GradientEndColor, 0f);
			panel.AccentBrush.Blend = BorderBlend2;
			panel.AccentPen = new Pen(panel.AccentBrush);
			panel.OutlinePen = new Pen(outlineColor);
			panel.OuterPath = outerPath;
			panel.InnerPath = innerPath;
			panel.ShadowPath = shadowPath;
		}

		/// <summary>
		/// Draws four one-pixel vertical strips starting at Top+3 and Height-4 rows long: the outer
		/// pair at Left and Right-1 with RightBrush, the inner pair at Left+2 and Right-3 with
		/// HighlightBrush.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DrawEdgeLines(Rectangle bounds, StatefulGradientPanel panel, Graphics graphics)
		{
			graphics.FillRectangle(panel.RightBrush, bounds.Left, bounds.Top + 3, 1, bounds.Height - 4);
			graphics.FillRectangle(panel.HighlightBrush, bounds.Left + 2, bounds.Top + 3, 1, bounds.Height - 4);
			graphics.FillRectangle(panel.RightBrush, bounds.Right - 1, bounds.Top + 3, 1, bounds.Height - 4);
			graphics.FillRectangle(panel.HighlightBrush, bounds.Right - 3, bounds.Top + 3, 1, bounds.Height - 4);
		}

		/// <summary>
		/// Follows the structure of BuildTabPaths for a tab open along its right side, with every
		/// gradient turned by 90 degrees and the interior split by width instead of height.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void CreateTabBrushes(Rectangle bounds, Color outlineColor, Color fillColor, StatefulGradientPanel panel)
		{
			GraphicsPath outerPath = new GraphicsPath();
			GraphicsPath innerPath = new GraphicsPath();
			GraphicsPath shadowPath = new GraphicsPath();
			// The outer path runs left along the bottom, cuts a corner, goes up the left side,
			// cuts another corner and runs right along the top; nothing closes the right side.
			outerPath.AddLine((float)(bounds.Right - 2), (float)(bounds.Bottom - 2), bounds.Left + 1.5f, (float)(bounds.Bottom - 2));
			outerPath.AddLine(bounds.Left + 1.5f, (float)(bounds.Bottom - 2), (float)bounds.Left, (float)(bounds.Bottom - 4));
			outerPath.AddLine(bounds.Left, bounds.Bottom - 4, bounds.Left, bounds.Top + 3);
			outerPath.AddLine((float)bounds.Left, (float)(bounds.Top + 3), bounds.Left + 1.5f, (float)(bounds.Top + 1));
			outerPath.AddLine(bounds.Left + 1.5f, (float)(bounds.Top + 1), (float)(bounds.Right - 2), (float)(bounds.Top + 1));
			innerPath.AddLine(bounds.Left + 2, bounds.Bottom - 4, bounds.Left + 1, bounds.Bottom - 5);
			innerPath.AddLine(bounds.Left + 1, bounds.Bottom - 5, bounds.Left + 1, bounds.Top + 4);
			innerPath.AddLine(bounds.Left + 1, bounds.Top + 4, bounds.Left + 2, bounds.Top + 3);
			// For Width 30, total is 27, first 13 and second 14; ClientRect is the left part and
			// InnerRect the right, each Height-6 tall from Top+3.
			int total = bounds.Width - 3;
			int first = total / 2;
			int second = total - first;
			panel.ClientRect = new Rectangle(bounds.Left + 2, bounds.Top + 3, first, bounds.Height - 6);
			panel.InnerRect = new Rectangle(bounds.Left + 2 + first, bounds.Top + 3, second, bounds.Height - 6);
			Rectangle rectangle = new Rectangle(bounds.Left + 2, bounds.Top + 3, first + second, bounds.Height - 6);
			RectangleF rectangleF = new RectangleF(panel.ClientRect.Left - 0.5f, panel.ClientRect.Top - 1f, (float)(panel.ClientRect.Width + 1), (float)(panel.ClientRect.Height + 2));
			panel.TextBounds = new RectangleF(panel.InnerRect.Left - 0.5f, panel.InnerRect.Top - 1f, (float)(panel.InnerRect.Width + 1), (float)(panel.InnerRect.Height + 2));
			panel.TopBrush = new LinearGradientBrush(rectangleF, Color.FromArgb(85, fillColor), Color.Transparent, 90f);
			panel.TopBrush.Blend = FillBlend32;
			panel.BottomBrush = new LinearGradientBrush(rectangleF, Color.FromArgb(85, fillColor), Color.Transparent, 270f);
			panel.BottomBrush.Blend = FillBlend32;
			panel.LeftBrush = new LinearGradientBrush(rectangleF, Color.FromArgb(28, Color.White), Color.FromArgb(125, Color.White), 180f);
			panel.SolidFill = new SolidBrush(Color.FromArgb(85, fillColor));
			// LabelBounds keeps the interior's left and width, starts an eighth of the width above
			// it and is 1.25 times its height.
			panel.LabelBounds = new RectangleF((float)rectangle.Left, (float)(rectangle.Top - rectangle.Width / 8), (float)rectangle.Width, rectangle.Height * 1.25f);
			if (panel.LabelBounds.Width > 0f && panel.LabelBounds.Height > 0f)
			{
				shadowPath.AddEllipse(panel.LabelBounds);
				panel.CenterGlowBrush = new PathGradientBrush(shadowPath);
				// The glow center here uses alpha 48, fainter than the 92 used in BuildTabPaths.
				panel.CenterGlowBrush.CenterColor = Color.FromArgb(48, Color.White);
				panel.CenterGlowBrush.CenterPoint = new PointF(panel.LabelBounds.Left + panel.LabelBounds.Width / 2f, panel.LabelBounds.Top + panel.LabelBounds.Height / 2f);
				panel.CenterGlowBrush.SurroundColors = new Color[1]
				{
					Color.Transparent
				};
			}
			// The edge gradients run at 180 degrees over a rect extended one pixel above and below
			// bounds and starting two pixels in from the left.
			RectangleF edgeRect = new RectangleF((float)(bounds.Left + 2), (float)(bounds.Top - 1), (float)(bounds.Width - 2), (float)(bounds.Height + 2));
			RectangleF accentRect = new RectangleF((float)bounds.Left, (float)(bounds.Top + 1), (float)bounds.Width, (float)(bounds.Height - 2));
			panel.RightBrush = new LinearGradientBrush(edgeRect, Color.Transparent, GradientEndColor, 180f);
			panel.RightBrush.Blend = BackBlend;
			panel.HighlightBrush = new LinearGradientBrush(edgeRect, Color.Transparent, GlowColor, 180f);
			panel.HighlightBrush.Blend = HighlightBlend;
			panel.AccentBrush = new LinearGradientBrush(accentRect, GradientStartColor, GradientEndColor, 90f);
			panel.AccentBrush.Blend = BorderBlend2;
			panel.AccentPen = new Pen(panel.AccentBrush);
			panel.OutlinePen = new Pen(outlineColor);
			panel.OuterPath = outerPath;
			panel.InnerPath = innerPath;
			panel.ShadowPath = shadowPath;
		}

		/// <summary>
		/// Draws four one-pixel horizontal strips starting at Left+3 and Width-4 pixels long: the
		/// outer pair at Top and Bottom-1 with RightBrush, the inner pair at Top+2 and Bottom-3
		/// with HighlightBrush.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DrawHorizontalEdges(Rectangle bounds, StatefulGradientPanel panel, Graphics graphics)
		{
			graphics.FillRectangle(panel.RightBrush, bounds.Left + 3, bounds.Top, bounds.Width - 4, 1);
			graphics.FillRectangle(panel.HighlightBrush, bounds.Left + 3, bounds.Top + 2, bounds.Width - 4, 1);
			graphics.FillRectangle(panel.RightBrush, bounds.Left + 3, bounds.Bottom - 1, bounds.Width - 4, 1);
			graphics.FillRectangle(panel.HighlightBrush, bounds.Left + 3, bounds.Bottom - 3, bounds.Width - 4, 1);
		}
	}
}
