/*
 * Paints a ribbon tab's frame for any of four bar orientations. The gradient brushes and pens it
 * uses are cached on a ScrollbarRenderer that the caller passes back in on each call.
 * BeginTabPaint reads five colors from the color scheme and reuses the passed renderer when its
 * stored bounds, colors and orientation still match. Otherwise it builds new brushes through the
 * orientation's Create method and new pens from the first three colors. It then paints the thumb
 * through PaintButtonScoped and draws the frame through the orientation's Draw method, which reads
 * the brushes and pens the Create methods set.
 */
using ElementRenderers;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Rendering.Scrollbars;
using TextDrawing;
using RibbonDrawStates;
using PaintContexts;
using RibbonBackColors;

namespace Ribbon.Rendering
{
    public partial class RibbonTabRenderer : RendererBase
    {
        /// <summary>
        /// Returns the object the caller should pass as previous on the next call, so brushes and
        /// pens carry over between paints. A non-ScrollbarRenderer previous is disposed and
        /// replaced; a matching ScrollbarRenderer is returned as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual IDisposable BeginTabPaint(ControlState state, PaintContext paintContext,
			Rectangle bounds, Styling4.RenderContext renderContext,
			RibbonColorScheme colorScheme,
			BarOrientation orientation,
			IDisposable previous,
			bool active)
		{
			// An empty or negative-size area returns previous untouched: nothing is disposed,
			// built or painted.
			if (bounds.Width <= 0 || bounds.Height <= 0)
			{
				return previous;
			}

			// All five colors feed the match test below; color1 to color3 become the pens and
			// color4 and color5 the gradient end and start colors.
			Color color1 = colorScheme.GetRibbonBackColor1(renderContext);
			Color color2 = colorScheme.GetRibbonBackColor2(renderContext);
			Color color3 = colorScheme.GetRibbonBackColor3(renderContext);
			Color color4 = colorScheme.GetRibbonBackColor4(renderContext);
			Color color5 = colorScheme.GetRibbonBackColor5(renderContext);
			// Stays true for a newly created renderer, so a fresh one always gets brushes and
			// pens. A reused one is rebuilt only when its stored bounds, colors or orientation
			// differ.
			bool refresh = true;
			ScrollbarRenderer renderer;
			if (previous != null && previous is ScrollbarRenderer)
			{
				renderer = previous as ScrollbarRenderer;
				refresh = !renderer.MatchesRectColorsAndOrientation(bounds, color1, color2, color3, color4, color5, orientation);
			}
			else
			{
				// Any other disposable held in previous is released before a ScrollbarRenderer
				// takes its place in the returned value.
				if (previous != null)
				{
					previous.Dispose();
				}
				renderer = new ScrollbarRenderer(bounds, color1, color2, color3, color4, color5, orientation);
				previous = renderer;
			}

			if (refresh)
			{
				// Dispose runs on the renderer before new brushes and pens are assigned to it
				// below.
				renderer.Dispose();
				// The gradient geometry depends on the edge the tab sits on, so each orientation
				// has its own brush builder.
				switch (orientation)
				{
					case BarOrientation.Top:
						CreateTopBrushes(bounds, color4, color5, renderer);
						break;
					case BarOrientation.Bottom:
						CreateBottomBrushes(bounds, color4, color5, renderer);
						break;
					case BarOrientation.Left:
						CreateLeftBrushes(bounds, color4, color5, renderer);
						break;
					case BarOrientation.Right:
						CreateRightBrushes(bounds, color4, color5, renderer);
						break;
				}
				renderer.TrackPen = new Pen(color1);
				renderer.ThumbPen = new Pen(color2);
				renderer.ArrowPen = new Pen(color3);
			}

			// The returned thumb renderer is stored back on the cached renderer, so
			// PaintButtonScoped receives it again on the next paint.
			renderer.ThumbRenderer = (TabDrawing.TabRenderer)PaintButtonScoped(paintContext, bounds, Styling4.RenderContext.ScrollbarThumb, colorScheme, orientation, renderer.ThumbRenderer);
			// Each case pairs with the brush builder whose thumb band lies on the same edge. For
			// example, Bottom uses DrawLeftBorders, which fills its band along the bottom edge,
			// and Left uses DrawBottomBorders, which fills it along the left edge.
			switch (orientation)
			{
				case BarOrientation.Top:
					DrawTabBorders(bounds, color1, color2, color3, color4, color5, renderer, paintContext.GetGraphics(), active);
					break;
				case BarOrientation.Bottom:
					DrawLeftBorders(bounds, color1, color2, color3, color4, color5, renderer, paintContext.GetGraphics(), active);
					break;
				case BarOrientation.Left:
					DrawBottomBorders(bounds, color1, color2, color3, color4, color5, renderer, paintContext.GetGraphics(), active);
					break;
				case BarOrientation.Right:
					DrawRightBorders(bounds, color1, color2, color3, color4, color5, renderer, paintContext.GetGraphics(), active);
					break;
			}
			return previous;
		}
        
        /// <summary>
        /// Builds vertical gradients; an angle of 90 runs top to bottom. For bounds (10,20,100,30),
        /// edgeRect is (8,19,104,6) and bodyRect is (8,21,104,29). Both are two pixels wider than
        /// the bounds on each side, so the one-pixel columns drawn outside the bounds still fall
        /// inside the gradient.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void CreateTopBrushes(Rectangle bounds,
			Color endColor, Color startColor,
			ScrollbarRenderer renderer)
		{
			RectangleF edgeRect = new RectangleF(bounds.Left - 2f, bounds.Top - 1f, bounds.Width + 4f, 6f);
			RectangleF bodyRect = new RectangleF(bounds.Left - 2f, bounds.Top + 1f, bounds.Width + 4f, bounds.Height - 1f);
			// The thumb brush shades startColor from alpha 48 to 64, a faint band over the top
			// edge. The arrow brush fades from alpha 48 to opaque startColor.
			renderer.ThumbBrush = new LinearGradientBrush(edgeRect, Color.FromArgb(48, startColor), Color.FromArgb(64, startColor), 90F);
			renderer.TrackBrush = new LinearGradientBrush(bodyRect, startColor, endColor, 90F);
			renderer.ArrowBrush = new LinearGradientBrush(bodyRect, Color.FromArgb(48, startColor), startColor, 90F);
		}
       
		/// <summary>
		/// Draws a frame open at the bottom with rounded top corners. For bounds (10,20,100,30),
		/// with Right 110 and Bottom 50, the track pen draws sides at x 12 and 107 from y 48 up to
		/// 23, and the thumb pen draws the top at y 22.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DrawTabBorders(Rectangle bounds,
			Color color1, Color color2,
			Color color3, Color color4, Color color5,
			ScrollbarRenderer renderer, Graphics graphics, bool active)
		{
			// The four-pixel tinted band starts one pixel above and left of the bounds and ends
			// one pixel past the right edge.
			graphics.FillRectangle((Brush)renderer.ThumbBrush, bounds.Left - 1, bounds.Top - 1, bounds.Width + 2, 4);
			graphics.DrawLine(renderer.TrackPen, bounds.Left + 2, bounds.Bottom - 2, bounds.Left + 2, bounds.Top + 3);
			graphics.DrawLine(renderer.TrackPen, bounds.Right - 3, bounds.Bottom - 2, bounds.Right - 3, bounds.Top + 3);
			graphics.DrawLine(renderer.ThumbPen, bounds.Left + 2, bounds.Top + 2, bounds.Right - 3, bounds.Top + 2);
			// When active, the two top lines reach one pixel further toward each corner. In the
			// example, active spans x 12 to 107 at y 21 and 13 to 106 at y 20; inactive spans 13
			// to 106 and 14 to 105.
			if (active)
			{
				graphics.DrawLine(renderer.ThumbPen, bounds.Left + 2, bounds.Top + 1, bounds.Right - 3, bounds.Top + 1);
				graphics.DrawLine(renderer.ArrowPen, bounds.Left + 3, bounds.Top, bounds.Right - 4, bounds.Top);
			}
			else
			{
				graphics.DrawLine(renderer.ThumbPen, bounds.Left + 3, bounds.Top + 1, bounds.Right - 4, bounds.Top + 1);
				graphics.DrawLine(renderer.ArrowPen, bounds.Left + 4, bounds.Top, bounds.Right - 5, bounds.Top);
			}
			// Gradient columns just inside each side line, 27 pixels tall in the example, starting
			// at y 22.
			graphics.FillRectangle((Brush)renderer.TrackBrush, bounds.Left + 1, bounds.Top + 2, 1, bounds.Height - 3);
			graphics.FillRectangle((Brush)renderer.TrackBrush, bounds.Right - 2, bounds.Top + 2, 1, bounds.Height - 3);
			// Two columns on each side, at x 9, 10, 109 and 110 in the example, so painting
			// reaches one pixel past the bounds on the left and right.
			graphics.FillRectangle((Brush)renderer.ArrowBrush, bounds.Left, bounds.Top + 3, 1, bounds.Height - 4);
			graphics.FillRectangle((Brush)renderer.ArrowBrush, bounds.Left - 1, bounds.Top + 3, 1, bounds.Height - 4);
			graphics.FillRectangle((Brush)renderer.ArrowBrush, bounds.Right - 1, bounds.Top + 3, 1, bounds.Height - 4);
			graphics.FillRectangle((Brush)renderer.ArrowBrush, bounds.Right, bounds.Top + 3, 1, bounds.Height - 4);
		}
       
		/// <summary>
		/// Horizontal gradients for the left edge; angle 0 runs left to right, and edgeRect is the
		/// six-pixel strip along the left side.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void CreateLeftBrushes(Rectangle bounds,
			Color endColor, Color startColor,
			ScrollbarRenderer renderer)
		{
			RectangleF edgeRect = new RectangleF(bounds.Left - 1f, bounds.Top - 2f, 6f, bounds.Height - 4f);
			RectangleF bodyRect = new RectangleF(bounds.Left + 1f, bounds.Top - 2f, bounds.Width - 1f, bounds.Height - 4f);
			renderer.ThumbBrush = new LinearGradientBrush(edgeRect, Color.FromArgb(48, startColor), Color.FromArgb(64, startColor), 0f);
			renderer.TrackBrush = new LinearGradientBrush(bodyRect, startColor, endColor, 0f);
			renderer.ArrowBrush = new LinearGradientBrush(bodyRect, Color.FromArgb(48, startColor), startColor, 0f);
		}
      
		/// <summary>
		/// Draws the frame open on the right, with its band and double inner lines along the left
		/// edge and side lines along the top and bottom rows.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DrawBottomBorders(Rectangle bounds,
			Color color1, Color color2,
			Color color3, Color color4, Color color5,
			ScrollbarRenderer renderer, Graphics graphics, bool active)
		{
			graphics.FillRectangle((Brush)renderer.ThumbBrush, bounds.Left - 1, bounds.Top - 1, 4, bounds.Height + 2);
			graphics.DrawLine(renderer.TrackPen, bounds.Right - 2, bounds.Bottom - 3, bounds.Left + 3, bounds.Bottom - 3);
			graphics.DrawLine(renderer.TrackPen, bounds.Right - 2, bounds.Top + 2, bounds.Left + 3, bounds.Top + 2);
			graphics.DrawLine(renderer.ThumbPen, bounds.Left + 2, bounds.Bottom - 3, bounds.Left + 2, bounds.Top + 2);
			// As with the top variant, the active lines extend one pixel further toward each end
			// than the inactive ones.
			if (active)
			{
				graphics.DrawLine(renderer.ThumbPen, bounds.Left + 1, bounds.Bottom - 3, bounds.Left + 1, bounds.Top + 2);
				graphics.DrawLine(renderer.ArrowPen, bounds.Left, bounds.Bottom - 4, bounds.Left, bounds.Top + 3);
			}
			else
			{
				graphics.DrawLine(renderer.ThumbPen, bounds.Left + 1, bounds.Bottom - 4, bounds.Left + 1, bounds.Top + 3);
				graphics.DrawLine(renderer.ArrowPen, bounds.Left, bounds.Bottom - 5, bounds.Left, bounds.Top + 4);
			}
			graphics.FillRectangle((Brush)renderer.TrackBrush, bounds.Left + 2, bounds.Bottom - 2, bounds.Width - 3, 1);
			graphics.FillRectangle((Brush)renderer.TrackBrush, bounds.Left + 2, bounds.Top + 1, bounds.Width - 3, 1);
			// Outer rows at Bottom, Bottom-1, Top and Top-1 fall up to one pixel outside the
			// bounds vertically.
			graphics.FillRectangle((Brush)renderer.ArrowBrush, bounds.Left + 3, bounds.Bottom - 1, bounds.Width - 4, 1);
			graphics.FillRectangle((Brush)renderer.ArrowBrush, bounds.Left + 3, bounds.Bottom, bounds.Width - 4, 1);
			graphics.FillRectangle((Brush)renderer.ArrowBrush, bounds.Left + 3, bounds.Top, bounds.Width - 4, 1);
			graphics.FillRectangle((Brush)renderer.ArrowBrush, bounds.Left + 3, bounds.Top - 1, bounds.Width - 4, 1);
		}
      
		/// <summary>
		/// Angle 180 runs right to left, so startColor sits at the right edge, where edgeRect is
		/// the six-pixel strip ending at Right.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void CreateRightBrushes(Rectangle bounds,
			Color endColor, Color startColor,
			ScrollbarRenderer renderer)
		{
			RectangleF edgeRect = new RectangleF(bounds.Right - 6f, bounds.Top - 2f, 6f, bounds.Height - 4f);
			RectangleF bodyRect = new RectangleF(bounds.Left, bounds.Top - 2f, bounds.Width - 1f, bounds.Height - 4f);
			renderer.ThumbBrush = new LinearGradientBrush(edgeRect, Color.FromArgb(48, startColor), Color.FromArgb(64, startColor), 180f);
			renderer.TrackBrush = new LinearGradientBrush(bodyRect, startColor, endColor, 180f);
			renderer.ArrowBrush = new LinearGradientBrush(bodyRect, Color.FromArgb(48, startColor), startColor, 180f);
		}
       
		/// <summary>
		/// Mirrors DrawBottomBorders across the vertical axis: the band and inner lines sit at
		/// Right-4 to Right-1, and the frame is open on the left.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DrawRightBorders(Rectangle bounds,
			Color color1, Color color2,
			Color color3, Color color4, Color color5,
			ScrollbarRenderer renderer, Graphics graphics, bool active)
		{
			graphics.FillRectangle((Brush)renderer.ThumbBrush, bounds.Right - 4, bounds.Top - 1, 4, bounds.Height + 2);
			graphics.DrawLine(renderer.TrackPen, bounds.Left + 1, bounds.Bottom - 3, bounds.Right - 4, bounds.Bottom - 3);
			graphics.DrawLine(renderer.TrackPen, bounds.Left + 1, bounds.Top + 2, bounds.Right - 4, bounds.Top + 2);
			graphics.DrawLine(renderer.ThumbPen, bounds.Right - 3, bounds.Bottom - 3, bounds.Right - 3, bounds.Top + 2);
			// Active lines run one pixel longer at each end, so the active tab joins its neighbor
			// more tightly.
			if (active)
			{
				graphics.DrawLine(renderer.ThumbPen, bounds.Right - 2, bounds.Bottom - 3, bounds.Right - 2, bounds.Top + 2);
				graphics.DrawLine(renderer.ArrowPen, bounds.Right - 1, bounds.Bottom - 4, bounds.Right - 1, bounds.Top + 3);
			}
			else
			{
				graphics.DrawLine(renderer.ThumbPen, bounds.Right - 2, bounds.Bottom - 4, bounds.Right - 2, bounds.Top + 3);
				graphics.DrawLine(renderer.ArrowPen, bounds.Right - 1, bounds.Bottom - 5, bounds.Right - 1, bounds.Top + 4);
			}
			// The horizontal fills start at Left+1 and stop short of the right-side lines.
			graphics.FillRectangle((Brush)renderer.TrackBrush, bounds.Left + 1, bounds.Bottom - 2, bounds.Width - 3, 1);
			graphics.FillRectangle((Brush)renderer.TrackBrush, bounds.Left + 1, bounds.Top + 1, bounds.Width - 3, 1);
			graphics.FillRectangle((Brush)renderer.ArrowBrush, bounds.Left + 1, bounds.Bottom - 1, bounds.Width - 4, 1);
			graphics.FillRectangle((Brush)renderer.ArrowBrush, bounds.Left + 1, bounds.Bottom, bounds.Width - 4, 1);
			graphics.FillRectangle((Brush)renderer.ArrowBrush, bounds.Left + 1, bounds.Top, bounds.Width - 4, 1);
			graphics.FillRectangle((Brush)renderer.ArrowBrush, bounds.Left + 1, bounds.Top - 1, bounds.Width - 4, 1);
		}
       
		/// <summary>
		/// Angle 270 runs bottom to top, so startColor begins at the bottom edge, where edgeRect is
		/// the six-pixel strip ending at Bottom.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void CreateBottomBrushes(Rectangle bounds,
			Color endColor, Color startColor,
			ScrollbarRenderer renderer)
		{
			RectangleF edgeRect = new RectangleF(bounds.Left - 2f, bounds.Bottom - 6f, bounds.Width + 4f, 6f);
			RectangleF bodyRect = new RectangleF(bounds.Left - 2f, bounds.Top, bounds.Width + 4f, bounds.Height - 1f);
			renderer.ThumbBrush = new LinearGradientBrush(edgeRect, Color.FromArgb(48, startColor), Color.FromArgb(64, startColor), 270f);
			renderer.TrackBrush = new LinearGradientBrush(bodyRect, startColor, endColor, 270f);
			renderer.ArrowBrush = new LinearGradientBrush(bodyRect, Color.FromArgb(48, startColor), startColor, 270f);
		}
       
		/// <summary>
		/// Mirrors DrawTabBorders vertically: the band and inner lines sit at the bottom, and the
		/// side lines run from Top+1 down to Bottom-4, leaving the frame open at the top.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DrawLeftBorders(Rectangle bounds,
			Color color1, Color color2,
			Color color3, Color color4, Color color5,
			ScrollbarRenderer renderer, Graphics graphics, bool active)
		{
			// The band covers Bottom-3 through Bottom inclusive, one pixel below the bounds.
			graphics.FillRectangle((Brush)renderer.ThumbBrush, bounds.Left - 1, bounds.Bottom - 3, bounds.Width + 2, 4);
			graphics.DrawLine(renderer.TrackPen, bounds.Left + 2, bounds.Top + 1, bounds.Left + 2, bounds.Bottom - 4);
			graphics.DrawLine(renderer.TrackPen, bounds.Right - 3, bounds.Top + 1, bounds.Right - 3, bounds.Bottom - 4);
			graphics.DrawLine(renderer.ThumbPen, bounds.Left + 2, bounds.Bottom - 3, bounds.Right - 3, bounds.Bottom - 3);
			// Same inset rule as the top variant, applied to the two lines at Bottom-2 and
			// Bottom-1.
			if (active)
			{
				graphics.DrawLine(renderer.ThumbPen, bounds.Left + 2, bounds.Bottom - 2, bounds.Right - 3, bounds.Bottom - 2);
				graphics.DrawLine(renderer.ArrowPen, bounds.Left + 3, bounds.Bottom - 1, bounds.Right - 4, bounds.Bottom - 1);
			}
			else
			{
				graphics.DrawLine(renderer.ThumbPen, bounds.Left + 3, bounds.Bottom - 2, bounds.Right - 4, bounds.Bottom - 2);
				graphics.DrawLine(renderer.ArrowPen, bounds.Left + 4, bounds.Bottom - 1, bounds.Right - 5, bounds.Bottom - 1);
			}
			// Side fills start at Top+1 because the top of this frame is open; the arrow columns
			// again reach one pixel outside the bounds on each side.
			graphics.FillRectangle((Brush)renderer.TrackBrush, bounds.Left + 1, bounds.Top + 1, 1, bounds.Height - 3);
			graphics.FillRectangle((Brush)renderer.TrackBrush, bounds.Right - 2, bounds.Top + 1, 1, bounds.Height - 3);
			graphics.FillRectangle((Brush)renderer.ArrowBrush, bounds.Left, bounds.Top + 1, 1, bounds.Height - 4);
			graphics.FillRectangle((Brush)renderer.ArrowBrush, bounds.Left - 1, bounds.Top + 1, 1, bounds.Height - 4);
			graphics.FillRectangle((Brush)renderer.ArrowBrush, bounds.Right - 1, bounds.Top + 1, 1, bounds.Height - 4);
			graphics.FillRectangle((Brush)renderer.ArrowBrush, bounds.Right, bounds.Top + 1, 1, bounds.Height - 4);
		}
    }
}
