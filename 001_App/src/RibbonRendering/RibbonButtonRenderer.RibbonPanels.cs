/*
 * Paints three ribbon surfaces: a tab strip, a panel with chamfered corners, and one segment of a
 * button group. All three use the same caching pattern. Each method reads its colors for the given
 * state from the color table. It reuses the caller's IDisposable cache when that is the matching
 * state type and still current; otherwise it rebuilds the brushes, pens and geometry. The caller
 * keeps the returned object, passes it back on the next paint and disposes it at the end, while
 * each method draws fills first and outlines after so strokes stay visible.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace RibbonRendering {
	public partial class RibbonButtonRenderer:RibbonRendererBase {	

		#region Methods
		/// <summary>
		/// Paints a tab strip from five state colors and returns the cache to store for the next
		/// call. gradientTopLine decides whether the top edge uses the horizontal gradient or plain
		/// color1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] protected virtual IDisposable PaintRibbonTab(GraphicsContext context, Rectangle bounds, RibbonElementState state, RibbonColorTable colors, IDisposable cache, Boolean gradientTopLine)
		{
			// An empty or negative size draws nothing and returns the cache untouched, so a cached
			// state survives a collapsed layout.
			if (bounds.Width <= 0 || bounds.Height <= 0)
			{
				return cache;
			}
			Color color1 = colors.GetRibbonBackColor1(state);
			Color color2 = colors.GetRibbonBackColor2(state);
			Color color3 = colors.GetRibbonBackColor3(state);
			Color color4 = colors.GetRibbonBackColor4(state);
			Color color5 = colors.GetRibbonBackColor5(state);
			Boolean rebuild = true;
			PaintState paintState;
			if (cache is PaintState)
			{
				paintState = (PaintState)cache;
				// IsCurrent compares the stored bounds and all five colors, so a change to any of
				// them forces a rebuild.
				rebuild = !paintState.IsCurrent(bounds, color1, color2, color3, color4, color5);
			}
			else
			{
				// A cache of another type, such as one left by a different paint method, is
				// disposed before it is replaced. A null cache just gets a new state.
				if (cache != null)
				{
					cache.Dispose();
				}
				paintState = new PaintState(bounds, color1, color2, color3, color4, color5);
				cache = paintState;
			}
			if (rebuild)
			{
				// The old state is disposed before its members are given new brushes and pens; a
				// freshly created state goes through the same call.
				paintState.Dispose();
				Rectangle frame = bounds;
				// The bottom three rows are kept for the shaded lines drawn later. Example: height
				// 30 gives a frame height of 27, an upper half of 13 and a lower half of 14.
				frame.Height -= 3;
				int upperHeight = frame.Height / 2;
				paintState.Bounds = frame;
				// An open outline of the left side, the bottom and the right side. The top edge is
				// drawn separately with the top line pen.
				paintState.OutlinePoints = new Point[]{new Point(frame.X, bounds.Y), new Point(frame.X, frame.Bottom), new Point(frame.Right, frame.Bottom), new Point(frame.Right, frame.Top)};
				paintState.UpperRect = new Rectangle(frame.X, frame.Y, bounds.Width, upperHeight);
				paintState.LowerRect = new Rectangle(frame.X, frame.Y + upperHeight, frame.Width, frame.Height - upperHeight);
				// Each gradient rectangle starts one pixel up and left of its fill and is two
				// pixels wider, so the fill stays inside the gradient's extent instead of meeting
				// its tiling edge.
				paintState.UpperBrush = new LinearGradientBrush(new RectangleF(paintState.UpperRect.X - 1, paintState.UpperRect.Y - 1, paintState.UpperRect.Width + 2, paintState.UpperRect.Height + 1), color3, color4, 90);
				paintState.LowerBrush = new LinearGradientBrush(new RectangleF(paintState.LowerRect.X - 1, paintState.LowerRect.Y - 1, paintState.LowerRect.Width + 2, paintState.LowerRect.Height + 1), color4, color5, 90);
				paintState.BackgroundBrush = new SolidBrush(color5);
				// The angle is 0, so this gradient runs left to right across a band three pixels
				// high, shaped by BorderBlend.
				paintState.TopLineBrush = new LinearGradientBrush(new RectangleF(paintState.UpperRect.X - 1, paintState.UpperRect.Y - 1, paintState.UpperRect.Width + 2, 3), color1, color2, 0f);
				paintState.TopLineBrush.Blend = BorderBlend;
				paintState.TopLinePen = (gradientTopLine?new Pen(paintState.TopLineBrush):new Pen(color1));
				paintState.OutlinePen = new Pen(color2);
				// Three pens for the bottom rows, moving from a 0.4/0.6 to a 0.1/0.9 weighting of
				// color5 against color1.
				paintState.BottomPen = new Pen(ColorMath.Mix(color5, 0.4f, color1, 0.6f));
				paintState.BottomMiddlePen = new Pen(ColorMath.Mix(color5, 0.25f, color1, 0.75f));
				paintState.BottomInnerPen = new Pen(ColorMath.Mix(color5, 0.1f, color1, 0.9f));
			}
			// The solid fill covers the full bounds, including the three rows below the frame that
			// neither gradient reaches.
			context.GetGraphics().FillRectangle(paintState.BackgroundBrush, bounds);
			context.GetGraphics().FillRectangle(paintState.UpperBrush, paintState.UpperRect);
			context.GetGraphics().FillRectangle(paintState.LowerBrush, paintState.LowerRect);
			context.GetGraphics().DrawLine(paintState.TopLinePen, paintState.Bounds.X, paintState.Bounds.Y, paintState.Bounds.Right, paintState.Bounds.Y);
			context.GetGraphics().DrawLines(paintState.OutlinePen, paintState.OutlinePoints);
			// The three bottom rows at Bottom-2, Bottom-1 and Bottom are drawn in order with the
			// inner, middle and outer pens.
			context.GetGraphics().DrawLine(paintState.BottomInnerPen, bounds.X, bounds.Bottom - 2, bounds.Right, bounds.Bottom - 2);
			context.GetGraphics().DrawLine(paintState.BottomMiddlePen, bounds.X, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
			context.GetGraphics().DrawLine(paintState.BottomPen, bounds.X, bounds.Bottom, bounds.Right, bounds.Bottom);
			return cache;
		}
		
		/// <summary>
		/// Paints a panel whose border has two-pixel chamfered corners, and returns the cache to
		/// keep. It follows the same reuse and rebuild rules as PaintRibbonTab, using three colors.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] protected virtual IDisposable PaintRibbonPanel(GraphicsContext context, Rectangle bounds, RibbonElementState state, RibbonColorTable colors, IDisposable cache)
		{
			if (bounds.Width <= 0 || bounds.Height <= 0)
			{
				return cache;
			}
			Color color1 = colors.GetRibbonBackColor1(state);
			Color color2 = colors.GetRibbonBackColor2(state);
			Color color3 = colors.GetRibbonBackColor3(state);
			Boolean rebuild = true;
			BorderState borderState;
			if (cache is BorderState)
			{
				borderState = (BorderState)cache;
				rebuild = !borderState.IsCurrent(bounds, color1, color2, color3);
			}
			else
			{
				if (cache != null)
				{
					cache.Dispose();
				}
				borderState = new BorderState(bounds, color1, color2, color3);
				cache = borderState;
			}
			if (rebuild)
			{
				borderState.Dispose();
				GraphicsPath outerPath = new GraphicsPath();
				GraphicsPath innerPath = new GraphicsPath();
				GraphicsPath framePath = new GraphicsPath();
				// The outer path is a closed octagon. For bounds (0,0,100,40) it runs from (2,0)
				// to (97,0), bevels to (99,2), goes down to (99,37) and continues around to its
				// start.
				outerPath.AddLine(bounds.Left + 2, bounds.Top, bounds.Right - 3, bounds.Top);
				outerPath.AddLine(bounds.Right - 3, bounds.Top, bounds.Right - 1, bounds.Top + 2);
				outerPath.AddLine(bounds.Right - 1, bounds.Top + 2, bounds.Right - 1, bounds.Bottom - 3);
				outerPath.AddLine(bounds.Right - 1, bounds.Bottom - 3, bounds.Right - 3, bounds.Bottom - 1);
				outerPath.AddLine(bounds.Right - 3, bounds.Bottom - 1, bounds.Left + 2, bounds.Bottom - 1);
				outerPath.AddLine(bounds.Left + 2, bounds.Bottom - 1, bounds.Left, bounds.Bottom - 3);
				outerPath.AddLine(bounds.Left, bounds.Bottom - 3, bounds.Left, bounds.Top + 2);
				outerPath.AddLine(bounds.Left, bounds.Top + 2, bounds.Left + 2, bounds.Top);
				// The inner path is an open U inset one pixel from the outer path. It has no top
				// segment, so only the sides and bottom get the inner highlight.
				innerPath.AddLine(bounds.Left + 1, bounds.Top + 3, bounds.Left + 1, bounds.Bottom - 3);
				innerPath.AddLine(bounds.Left + 1, bounds.Bottom - 3, bounds.Left + 2, bounds.Bottom - 2);
				innerPath.AddLine(bounds.Left + 2, bounds.Bottom - 2, bounds.Right - 3, bounds.Bottom - 2);
				innerPath.AddLine(bounds.Right - 3, bounds.Bottom - 2, bounds.Right - 2, bounds.Bottom - 3);
				innerPath.AddLine(bounds.Right - 2, bounds.Bottom - 3, bounds.Right - 2, bounds.Top + 3);
				// The frame path follows the bottom and right edges at Bottom and Right, one pixel
				// outside the outer path.
				framePath.AddLine(bounds.Left, bounds.Bottom - 2, bounds.Left + 2, bounds.Bottom);
				framePath.AddLine(bounds.Left + 2, bounds.Bottom, bounds.Right - 3, bounds.Bottom);
				framePath.AddLine(bounds.Right - 4, bounds.Bottom, bounds.Right, bounds.Bottom - 3);
				framePath.AddLine(bounds.Right, bounds.Bottom - 3, bounds.Right, bounds.Top + 3);
				LinearGradientBrush innerBrush = new LinearGradientBrush(bounds, GetFadeColor(), color2, 95);
				borderState.InnerPen = new Pen(innerBrush);
				// The frame gradient rectangle is widened by one pixel on each side and one pixel
				// taller.
				Rectangle frameBounds = new Rectangle(bounds.Left - 1, bounds.Top, bounds.Width + 2, bounds.Height + 1);
				LinearGradientBrush frameBrush = new LinearGradientBrush(frameBounds, GradientStartColor, GradientEndColor, 90);
				borderState.FramePen = new Pen(frameBrush);
				borderState.GlossBrush = new LinearGradientBrush(bounds, Color.White, BottomGradientColor, 90);
				borderState.GlossBrush.Blend = GlossBlend;
				borderState.ShadeBrush = new LinearGradientBrush(bounds, Color.FromArgb(75, color3), GetFadeColor(), 90);
				borderState.ShadeBrush.Blend = FrameBlend;
				borderState.OuterPath = outerPath;
				borderState.InnerPath = innerPath;
				borderState.FramePath = framePath;
				borderState.OuterPen = new Pen(color1);
			}
			// The gloss fill comes first and the shade is layered on top, clipped to the same
			// outer path so it cannot spill past the chamfered corners.
			context.GetGraphics().FillPath(borderState.GlossBrush, borderState.OuterPath);
			using (new PathClipScope(context.GetGraphics(), borderState.OuterPath))
			{
				context.GetGraphics().FillPath(borderState.ShadeBrush, borderState.OuterPath);
			}
			using (new GraphicsScope(context.GetGraphics()))
			{
				context.GetGraphics().DrawPath(borderState.OuterPen, borderState.OuterPath);
				context.GetGraphics().DrawPath(borderState.InnerPen, borderState.InnerPath);
			}
			context.GetGraphics().DrawPath(borderState.FramePen, borderState.FramePath);
			// These short strokes touch up the bottom-left and bottom-right corners after the
			// frame has been drawn.
			context.GetGraphics().DrawLine(xPNNn28jehr, bounds.Left, bounds.Bottom, bounds.Left, bounds.Bottom - 1);
			context.GetGraphics().DrawLine(xPNNn28jehr, bounds.Left, bounds.Bottom - 1, bounds.Left + 1, bounds.Bottom);
			context.GetGraphics().DrawLine(hq6NndoDeF3, bounds.Right, bounds.Bottom - 2, bounds.Right - 2, bounds.Bottom);
			context.GetGraphics().DrawLine(xPNNn28jehr, bounds.Right, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom);
			return cache;
		}
		
		/// <summary>
		/// Paints one segment of a grouped button. side says whether it is the first, middle, last
		/// or only segment, which picks both the geometry builder and the edge drawing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] protected virtual IDisposable PaintRibbonGroup(ButtonElement element, GraphicsContext context, Rectangle bounds, RibbonElementState state, RibbonColorTable colors, BorderSide side, IDisposable cache)
		{
			if (bounds.Width <= 0 || bounds.Height <= 0)
			{
				return cache;
			}
			Color color1 = colors.GetRibbonBackColor1(state);
			Color color2 = colors.GetRibbonBackColor2(state);
			Boolean rebuild = true;
			ButtonPaintState paintState;
			if (cache is ButtonPaintState)
			{
				paintState = (ButtonPaintState)cache;
				// side is part of the currency check, so moving a button to another group position
				// rebuilds its state even when bounds and colors are unchanged.
				rebuild = !paintState.IsCurrent(bounds, color1, color2, side);
			}
			else
			{
				if (cache != null)
				{
					cache.Dispose();
				}
				paintState = new ButtonPaintState(bounds, color1, color2, side);
				cache = paintState;
			}
			if (rebuild)
			{
				paintState.Dispose();
				// Only the helper that matches side fills the state's brushes, rectangles and
				// paths. A side outside these four cases leaves the state without its rebuilt
				// members.
				switch (side)
				{
					case BorderSide.First:
						PaintTabBody(bounds, color1, color2, paintState);
						break;
					case BorderSide.Middle:
						DrawTabBackground(bounds, color1, color2, paintState);
						break;
					case BorderSide.Last:
						PaintTabFrame(bounds, color1, color2, paintState);
						break;
					case BorderSide.Single:
						PaintTabHighlight(bounds, color1, color2, paintState);
						break;
				}
			}
			// The four rectangle fills are layered in order: base, shade, highlight, then the
			// gradient in its own rectangle.
			context.GetGraphics().FillRectangle(paintState.BaseBrush, paintState.FillRect);
			context.GetGraphics().FillRectangle(paintState.ShadeBrush, paintState.FillRect);
			context.GetGraphics().FillRectangle(paintState.HighlightBrush, paintState.FillRect);
			context.GetGraphics().FillRectangle(paintState.GradientBrush, paintState.GradientRect);
			// The glow is painted only when the helper gave it a positive width and height.
			if (paintState.GlowBounds.Width > 0f && paintState.GlowBounds.Height > 0f)
			{
				context.GetGraphics().FillRectangle(paintState.GlowBrush, paintState.GlowRect);
				context.GetGraphics().FillRectangle(paintState.GlowBrush, paintState.GlowRect);
			}
			using (new GraphicsScope(context.GetGraphics()))
			{
				context.GetGraphics().DrawPath(paintState.OutlinePen, paintState.OutlinePath);
			}
			// The side-specific edge lines are drawn after the outline and before the final edge
			// path, so the edge path ends up on top.
			switch (side)
			{
				case BorderSide.First:
					DrawSideEdges(bounds, paintState, context.GetGraphics());
					break;
				case BorderSide.Middle:
					DrawTabSeparators(bounds, paintState, context.GetGraphics());
					break;
				case BorderSide.Last:
					DrawTopBottomLines(bounds, paintState, context.GetGraphics());
					break;
				case BorderSide.Single:
					DrawHorizontalEdges(bounds, paintState, context.GetGraphics());
					break;
			}
			context.GetGraphics().DrawPath(paintState.EdgePen, paintState.EdgePath);
			return cache;
		}
		#endregion
	}
}
