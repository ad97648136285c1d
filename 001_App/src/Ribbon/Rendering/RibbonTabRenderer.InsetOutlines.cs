/*
 * Computes inset rectangles and builds GraphicsPath outlines for a ribbon tab that sits against
 * the edge named by BarOrientation. The three Inset methods shrink a tab's bounds. The corner and
 * fill insets pull in the oriented edge and the two edges beside it, unless the context is Flat,
 * Borderless or Seamless. The border inset moves only the oriented edge, by BorderInset. The five
 * Add methods append straight segments to a caller-supplied path, tracing the oriented edge and
 * its two neighbours from one corner of the opposite edge round to the other. When open is false
 * they first add that opposite edge, so the figure ends where it began. All methods are static and
 * read no instance state, so they can be called in any order.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using BarOrientation = TextDrawing.BarOrientation;
using RenderContext = Styling4.RenderContext;

namespace Ribbon.Rendering
{
	public partial class RibbonTabRenderer:ElementRenderers.RendererBase
	{
		/// <summary>
		/// Returns bounds shrunk by 2 pixels on the oriented edge and on both edges beside it,
		/// while the opposite edge stays fixed. For Top, (10,10,100,30) becomes (12,12,96,28), and
		/// the bottom is still at 40. Rectangle is a struct, so the changes touch only the local
		/// copy that is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Rectangle InsetRectangleForCorner(RenderContext context,Rectangle bounds,BarOrientation orientation)
		{
			// These three contexts get no corner inset, and the rectangle comes back as passed.
			switch (context)
			{
				case RenderContext.Flat:
				case RenderContext.Borderless:
				case RenderContext.Seamless:
					return bounds;
			}
			// An orientation value outside the four cases falls through, and bounds come back
			// unchanged.
			switch (orientation)
			{
				case BarOrientation.Top:
					bounds.Height -= 2;
					bounds.Width -= 4;
					bounds.X += 2;
					bounds.Y += 2;
					break;
				case BarOrientation.Bottom:
					bounds.Height -= 2;
					bounds.Width -= 4;
					bounds.X += 2;
					break;
				case BarOrientation.Left:
					bounds.Height -= 4;
					bounds.Width -= 2;
					bounds.X += 2;
					bounds.Y += 2;
					break;
				case BarOrientation.Right:
					bounds.Height -= 4;
					bounds.Width -= 2;
					bounds.Y += 2;
					break;
			}
			return bounds;
		}
		
		/// <summary>
		/// Moves only the edge named by orientation inward by BorderInset and ignores the render
		/// context. For Top, the top edge moves down, which needs both Y += and Height -= so that
		/// the bottom stays put. For Bottom, only Height shrinks.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Rectangle InsetRectangleForBorder(Rectangle bounds,BarOrientation orientation)
		{
			switch (orientation)
			{
				case BarOrientation.Top:
					bounds.Height -= BorderInset;
					bounds.Y += BorderInset;
					break;
				case BarOrientation.Bottom:
					bounds.Height -= BorderInset;
					break;
				case BarOrientation.Left:
					bounds.Width -= BorderInset;
					bounds.X += BorderInset;
					break;
				case BarOrientation.Right:
					bounds.Width -= BorderInset;
					break;
			}
			return bounds;
		}
		
		/// <summary>
		/// Works like InsetRectangleForCorner with twice the amounts. With Left, (0,0,50,100)
		/// becomes (4,4,46,92): the right edge stays at 50 while the top, bottom and left edges
		/// move in by 4.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Rectangle InsetRectangleForFill(RenderContext context,Rectangle bounds,BarOrientation orientation)
		{
			switch (context)
			{
				case RenderContext.Flat:
				case RenderContext.Borderless:
				case RenderContext.Seamless:
					return bounds;
			}
			switch (orientation)
			{
				case BarOrientation.Top:
					bounds.Height -= 4;
					bounds.Width -= 8;
					bounds.X += 4;
					bounds.Y += 4;
					break;
				case BarOrientation.Bottom:
					bounds.Height -= 4;
					bounds.Width -= 8;
					bounds.X += 4;
					break;
				case BarOrientation.Left:
					bounds.Height -= 8;
					bounds.Width -= 4;
					bounds.X += 4;
					bounds.Y += 4;
					break;
				case BarOrientation.Right:
					bounds.Height -= 8;
					bounds.Width -= 4;
					bounds.Y += 4;
					break;
			}
			return bounds;
		}
		
		/// <summary>
		/// Appends a plain rectangular outline, and each segment starts where the previous one
		/// ended. The optional closing edge is added first and runs from the outline's end corner
		/// to its start corner, so a closed outline is one loop. For Top it goes bottom-right,
		/// bottom-left, top-left, top-right, and back to bottom-right.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AddBorderLines(GraphicsPath path,BarOrientation orientation,Rectangle bounds,bool open)
		{
			switch (orientation)
			{
				case BarOrientation.Top:
					// When open is true, the edge opposite the orientation is left out; here that
					// is the bottom.
					if (!open)
					{
						path.AddLine(bounds.Right,bounds.Bottom,bounds.Left,bounds.Bottom);
					}
					path.AddLine(bounds.Left,bounds.Bottom,bounds.Left,bounds.Top);
					path.AddLine(bounds.Left,bounds.Top,bounds.Right,bounds.Top);
					path.AddLine(bounds.Right,bounds.Top,bounds.Right,bounds.Bottom);
					break;
				case BarOrientation.Bottom:
					if (!open)
					{
						path.AddLine(bounds.Right,bounds.Top,bounds.Left,bounds.Top);
					}
					path.AddLine(bounds.Left,bounds.Top,bounds.Left,bounds.Bottom);
					path.AddLine(bounds.Left,bounds.Bottom,bounds.Right,bounds.Bottom);
					path.AddLine(bounds.Right,bounds.Bottom,bounds.Right,bounds.Top);
					break;
				case BarOrientation.Left:
					if (!open)
					{
						path.AddLine(bounds.Right,bounds.Top,bounds.Right,bounds.Bottom);
					}
					path.AddLine(bounds.Right,bounds.Bottom,bounds.Left,bounds.Bottom);
					path.AddLine(bounds.Left,bounds.Bottom,bounds.Left,bounds.Top);
					path.AddLine(bounds.Left,bounds.Top,bounds.Right,bounds.Top);
					break;
				case BarOrientation.Right:
					if (!open)
					{
						path.AddLine(bounds.Left,bounds.Top,bounds.Left,bounds.Bottom);
					}
					path.AddLine(bounds.Left,bounds.Bottom,bounds.Right,bounds.Bottom);
					path.AddLine(bounds.Right,bounds.Bottom,bounds.Right,bounds.Top);
					path.AddLine(bounds.Right,bounds.Top,bounds.Left,bounds.Top);
					break;
			}
		}
		
		/// <summary>
		/// Works like AddBorderLines, but the two corners on the oriented edge are cut by straight
		/// 45-degree segments that run DefaultRadius pixels along each edge. For Top with a radius
		/// of 3 and bounds (0,0,20,10), the left side climbs to y=3, a diagonal reaches (3,0), the
		/// top runs to x=17, and a diagonal drops to (20,3).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AddBorderArcs(GraphicsPath path,BarOrientation orientation,Rectangle bounds,bool open)
		{
			// No step limits the radius to the bounds: on a side shorter than twice the radius,
			// Left+radius lies beyond Right-radius.
			int radius = DefaultRadius;
			switch (orientation)
			{
				case BarOrientation.Top:
					if (!open)
					{
						path.AddLine(bounds.Right,bounds.Bottom,bounds.Left,bounds.Bottom);
					}
					path.AddLine(bounds.Left,bounds.Bottom,bounds.Left,bounds.Top+radius);
					path.AddLine(bounds.Left,bounds.Top+radius,bounds.Left+radius,bounds.Top);
					path.AddLine(bounds.Left+radius,bounds.Top,bounds.Right-radius,bounds.Top);
					path.AddLine(bounds.Right-radius,bounds.Top,bounds.Right,bounds.Top+radius);
					path.AddLine(bounds.Right,bounds.Top+radius,bounds.Right,bounds.Bottom);
					break;
				case BarOrientation.Bottom:
					if (!open)
					{
						path.AddLine(bounds.Right,bounds.Top,bounds.Left,bounds.Top);
					}
					path.AddLine(bounds.Left,bounds.Top,bounds.Left,bounds.Bottom-radius);
					path.AddLine(bounds.Left,bounds.Bottom-radius,bounds.Left+radius,bounds.Bottom);
					path.AddLine(bounds.Left+radius,bounds.Bottom,bounds.Right-radius,bounds.Bottom);
					path.AddLine(bounds.Right-radius,bounds.Bottom,bounds.Right,bounds.Bottom-radius);
					path.AddLine(bounds.Right,bounds.Bottom-radius,bounds.Right,bounds.Top);
					break;
				case BarOrientation.Left:
					if (!open)
					{
						path.AddLine(bounds.Right,bounds.Top,bounds.Right,bounds.Bottom);
					}
					path.AddLine(bounds.Right,bounds.Bottom,bounds.Left+radius,bounds.Bottom);
					path.AddLine(bounds.Left+radius,bounds.Bottom,bounds.Left,bounds.Bottom-radius);
					path.AddLine(bounds.Left,bounds.Bottom-radius,bounds.Left,bounds.Top+radius);
					path.AddLine(bounds.Left,bounds.Top+radius,bounds.Left+radius,bounds.Top);
					path.AddLine(bounds.Left+radius,bounds.Top,bounds.Right,bounds.Top);
					break;
				case BarOrientation.Right:
					if (!open)
					{
						path.AddLine(bounds.Left,bounds.Top,bounds.Left,bounds.Bottom);
					}
					path.AddLine(bounds.Left,bounds.Bottom,bounds.Right-radius,bounds.Bottom);
					path.AddLine(bounds.Right-radius,bounds.Bottom,bounds.Right,bounds.Bottom-radius);
					path.AddLine(bounds.Right,bounds.Bottom-radius,bounds.Right,bounds.Top+radius);
					path.AddLine(bounds.Right,bounds.Top+radius,bounds.Right-radius,bounds.Top);
					path.AddLine(bounds.Right-radius,bounds.Top,bounds.Left,bounds.Top);
					break;
			}
		}
		
		/// <summary>
		/// Traces the oriented edge with one neighbouring edge slanted and the other straight. For
		/// Top and Bottom, the left side runs diagonally inward by horizontal pixels. For Left and
		/// Right, the bottom side rises diagonally by vertical pixels.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AddClipOutline(GraphicsPath path,BarOrientation orientation,Rectangle bounds,bool open)
		{
			// The slant is capped at the full width or height, which keeps its end inside the
			// bounds when sizes are non-negative. With an overlap of 8 and a width of 5,
			// horizontal is 5, and the top edge becomes a zero-length segment at Right.
			int overlap = BorderOverlapWidth;
			int horizontal = System.Math.Min(overlap,bounds.Width);
			int vertical = System.Math.Min(overlap,bounds.Height);
			switch (orientation)
			{
				case BarOrientation.Top:
					if (!open)
					{
						path.AddLine(bounds.Right,bounds.Bottom,bounds.Left,bounds.Bottom);
					}
					// The diagonal starts at Left-1, one pixel outside the bounds.
					path.AddLine(bounds.Left-1,bounds.Bottom,bounds.Left+horizontal,bounds.Top);
					path.AddLine(bounds.Left+horizontal,bounds.Top,bounds.Right,bounds.Top);
					path.AddLine(bounds.Right,bounds.Top,bounds.Right,bounds.Bottom);
					break;
				case BarOrientation.Bottom:
					if (!open)
					{
						path.AddLine(bounds.Right,bounds.Top,bounds.Left,bounds.Top);
					}
					path.AddLine(bounds.Left-1,bounds.Top,bounds.Left+horizontal,bounds.Bottom);
					path.AddLine(bounds.Left+horizontal,bounds.Bottom,bounds.Right,bounds.Bottom);
					path.AddLine(bounds.Right,bounds.Bottom,bounds.Right,bounds.Top);
					break;
				case BarOrientation.Left:
					if (!open)
					{
						path.AddLine(bounds.Right,bounds.Top,bounds.Right,bounds.Bottom);
					}
					path.AddLine(bounds.Right,bounds.Bottom,bounds.Left,bounds.Bottom-vertical);
					path.AddLine(bounds.Left,bounds.Bottom-vertical,bounds.Left,bounds.Top);
					path.AddLine(bounds.Left,bounds.Top,bounds.Right,bounds.Top);
					break;
				case BarOrientation.Right:
					if (!open)
					{
						path.AddLine(bounds.Left,bounds.Top,bounds.Left,bounds.Bottom);
					}
					path.AddLine(bounds.Left,bounds.Bottom,bounds.Right,bounds.Bottom-vertical);
					path.AddLine(bounds.Right,bounds.Bottom-vertical,bounds.Right,bounds.Top);
					path.AddLine(bounds.Right,bounds.Top,bounds.Left,bounds.Top);
					break;
			}
		}
		
		/// <summary>
		/// Mirror of AddClipOutline, with the slant on the other neighbouring edge. For Top and
		/// Bottom the right side is diagonal, running from horizontal pixels short of Right to the
		/// far corner. For Left and Right the top side is diagonal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AddFillOutline(GraphicsPath path,BarOrientation orientation,Rectangle bounds,bool open)
		{
			// Capped the same way as in AddClipOutline, at the full width or height.
			int overlap = BorderOverlapWidth;
			int horizontal = System.Math.Min(overlap,bounds.Width);
			int vertical = System.Math.Min(overlap,bounds.Height);
			switch (orientation)
			{
				case BarOrientation.Top:
					if (!open)
					{
						path.AddLine(bounds.Right,bounds.Bottom,bounds.Left,bounds.Bottom);
					}
					path.AddLine(bounds.Left,bounds.Bottom,bounds.Left,bounds.Top);
					path.AddLine(bounds.Left,bounds.Top,bounds.Right-horizontal,bounds.Top);
					path.AddLine(bounds.Right-horizontal,bounds.Top,bounds.Right,bounds.Bottom);
					break;
				case BarOrientation.Bottom:
					if (!open)
					{
						path.AddLine(bounds.Right,bounds.Top,bounds.Left,bounds.Top);
					}
					path.AddLine(bounds.Left,bounds.Top,bounds.Left,bounds.Bottom);
					path.AddLine(bounds.Left,bounds.Bottom,bounds.Right-horizontal,bounds.Bottom);
					path.AddLine(bounds.Right-horizontal,bounds.Bottom,bounds.Right,bounds.Top);
					break;
				case BarOrientation.Left:
					if (!open)
					{
						path.AddLine(bounds.Right,bounds.Top,bounds.Right,bounds.Bottom);
					}
					path.AddLine(bounds.Right,bounds.Bottom,bounds.Left,bounds.Bottom);
					path.AddLine(bounds.Left,bounds.Bottom,bounds.Left,bounds.Top+vertical);
					// The diagonal ends at Top-1, one pixel above the bounds.
					path.AddLine(bounds.Left,bounds.Top+vertical,bounds.Right,bounds.Top-1);
					break;
				case BarOrientation.Right:
					if (!open)
					{
						path.AddLine(bounds.Left,bounds.Top,bounds.Left,bounds.Bottom);
					}
					path.AddLine(bounds.Left,bounds.Bottom,bounds.Right,bounds.Bottom);
					path.AddLine(bounds.Right,bounds.Bottom,bounds.Right,bounds.Top+vertical);
					path.AddLine(bounds.Right,bounds.Top+vertical,bounds.Left,bounds.Top-1);
					break;
			}
		}
		
		/// <summary>
		/// Builds a trapezoid: both neighbouring edges are slanted toward the oriented edge. It
		/// keeps the clip outline's overshoot at Left-1 for Top and Bottom, and the fill outline's
		/// overshoot at Top-1 for Left and Right.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AddShadowOutline(GraphicsPath path,BarOrientation orientation,Rectangle bounds,bool open)
		{
			int overlap = BorderOverlapWidth;
			// Here the cap is half the width or height, so the two slants can at most meet. With a
			// width of 7 and an overlap above 3, horizontal is 7/2 = 3, and the oriented edge runs
			// from Left+3 to Right-3, one pixel long. With a width of 6, it shrinks to a single
			// point.
			int horizontal = System.Math.Min(overlap,bounds.Width/2);
			int vertical = System.Math.Min(overlap,bounds.Height/2);
			switch (orientation)
			{
				case BarOrientation.Top:
					if (!open)
					{
						path.AddLine(bounds.Right,bounds.Bottom,bounds.Left,bounds.Bottom);
					}
					path.AddLine(bounds.Left-1,bounds.Bottom,bounds.Left+horizontal,bounds.Top);
					path.AddLine(bounds.Left+horizontal,bounds.Top,bounds.Right-horizontal,bounds.Top);
					path.AddLine(bounds.Right-horizontal,bounds.Top,bounds.Right,bounds.Bottom);
					break;
				case BarOrientation.Bottom:
					if (!open)
					{
						path.AddLine(bounds.Right,bounds.Top,bounds.Left,bounds.Top);
					}
					path.AddLine(bounds.Left-1,bounds.Top,bounds.Left+horizontal,bounds.Bottom);
					path.AddLine(bounds.Left+horizontal,bounds.Bottom,bounds.Right-horizontal,bounds.Bottom);
					path.AddLine(bounds.Right-horizontal,bounds.Bottom,bounds.Right,bounds.Top);
					break;
				case BarOrientation.Left:
					if (!open)
					{
						path.AddLine(bounds.Right,bounds.Top,bounds.Right,bounds.Bottom);
					}
					path.AddLine(bounds.Right,bounds.Bottom,bounds.Left,bounds.Bottom-vertical);
					path.AddLine(bounds.Left,bounds.Bottom-vertical,bounds.Left,bounds.Top+vertical);
					path.AddLine(bounds.Left,bounds.Top+vertical,bounds.Right,bounds.Top-1);
					break;
				case BarOrientation.Right:
					if (!open)
					{
						path.AddLine(bounds.Left,bounds.Top,bounds.Left,bounds.Bottom);
					}
					path.AddLine(bounds.Left,bounds.Bottom,bounds.Right,bounds.Bottom-vertical);
					path.AddLine(bounds.Right,bounds.Bottom-vertical,bounds.Right,bounds.Top+vertical);
					path.AddLine(bounds.Right,bounds.Top+vertical,bounds.Left,bounds.Top-1);
					break;
			}
		}
	}
}
