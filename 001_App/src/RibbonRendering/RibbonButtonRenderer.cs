/*
 * Paints and measures ribbon button chrome with GDI+. DrawBorder strokes an outline path, and
 * sometimes a second inner one, with a colour pen and then an image pen. DrawBack fills a path
 * according to the state's gradient style, then overlays any background image; it passes a
 * disposable cache through the shape and blend painters and hands it back to the caller.
 * GetContentPreferredSize lays image, text and check box into a 3×3 grid, then adds padding and
 * swaps the axes for vertical sides. Each drawing method runs inside a GraphicsStateRestorer scope
 * built from the element's graphics hint for the current state.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
namespace RibbonRendering
{
	public partial class RibbonButtonRenderer : RibbonRendererBase
	{
		/// <summary>
		/// Strokes the border for one element state. Nothing is drawn for empty bounds, for
		/// invisible edges or for a zero width.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DrawBorder(GraphicsContext context, Rectangle bounds, BorderElement border, BorderSide side, RibbonElementState state)
		{
			BorderEdge edges;
			SmoothingMode smoothing;
			// Null arguments throw before any other check, so even an empty rectangle with a null
			// context fails.
			if (context == null) { throw new ArgumentNullException(StringTable.Get(219538)); }
			if (border == null) { throw new ArgumentNullException(StringTable.Get(219584)); }
			// The edge set is read before the bounds test and checked for visibility before it is
			// oriented to the side.
			edges = border.GetBorderDrawBorders(state);
			if (bounds.Width <= 0 || bounds.Height <= 0) { return; }
			if (!ColorMath.HasVisibleEdges(edges)) { return; }
			// Anti-aliasing is switched on only when the state has a positive corner rounding;
			// square borders keep hard pixel edges.
			smoothing = border.GetBorderRounding(state) > 0 ? SmoothingMode.AntiAlias : SmoothingMode.None;
			using (GraphicsStateRestorer restorer = new GraphicsStateRestorer(context.GetGraphics(), border.GetBorderGraphicsHint(state)))
			{
				int width;
				GraphicsPath outerPath;
				GraphicsPath innerPath;
				Rectangle colorBounds;
				GradientStyle colorStyle;
				Image image;
				BackgroundImageSettings imageStyle;
				width = border.GetBorderWidth(state);
				// This re-maps the edge set for the given side. The visibility test above ran on
				// the set before this mapping.
				edges = ColorMath.OrientEdges(edges, side);
				// A width of 0 or less skips all drawing, although the restorer scope has already
				// been entered.
				if (width > 0)
				{
					// The paths, pens and image drawing all run inside a PathClipScope created
					// over the same bounds.
					using (PathClipScope clip = new PathClipScope(context.GetGraphics(), bounds))
					{
						outerPath = CreateBorderPath(true, true, bounds, edges, width, border.GetBorderRounding(state), smoothing == SmoothingMode.AntiAlias, 0);
						innerPath = null;
						// Only the TopLeft and BottomRight edge sets get a second path. It is
						// built with the same arguments except a final 1 instead of 0, and both
						// paths are stroked with each pen.
						if (edges == BorderEdge.TopLeft || edges == BorderEdge.BottomRight)
						{
							innerPath = CreateBorderPath(true, true, bounds, edges, width, border.GetBorderRounding(state), smoothing == SmoothingMode.AntiAlias, 1);
						}
						// The gradient is laid out over an aligned rectangle, which can differ
						// from bounds, so the colour ramp may span more or less than the border
						// itself.
						colorBounds = context.GetAlignedRectangle(border.GetBorderColorAlign(state), bounds);
						colorStyle = border.GetBorderColorStyle(state);
						using (Pen pen = new Pen(CreateGradientBrush(colorBounds, border.GetBorderColor1(state), border.GetBorderColor2(state), colorStyle, border.GetBorderColorAngle(state), side), width))
						{
							// GDI+ dash lengths are multiples of the pen width: with width 3, a
							// {2, 2} pattern draws 6 pixels on and 6 off.
							if (colorStyle == GradientStyle.Dotted)
							{
								pen.DashPattern = new float[] { 2f, 2f };
							}
							context.GetGraphics().DrawPath(pen, outerPath);
							if (innerPath != null)
							{
								context.GetGraphics().DrawPath(pen, innerPath);
							}
						}
						// The image pen is stroked after the colour pen on the same paths, so
						// image pixels cover the colour where they are opaque.
						image = border.GetBorderImage(state);
						imageStyle = border.GetBorderImageStyle(state);
						if (HasImage(image))
						{
							Rectangle imageBounds = context.GetAlignedRectangle(border.GetBorderImageAlign(state), bounds);
							using (Pen imagePen = new Pen(CreateImageBrush(imageBounds, image, imageStyle), width))
							{
								context.GetGraphics().DrawPath(imagePen, outerPath);
								if (innerPath != null) context.GetGraphics().DrawPath(imagePen, innerPath);
							}
						}
						outerPath.Dispose();
						if (innerPath != null) innerPath.Dispose();
					}
				}
			}
		}
		/// <summary>
		/// Fills the background for one state. The returned value replaces the cache that was
		/// passed in, so callers must keep the returned value rather than the one they passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IDisposable DrawBack(GraphicsContext context, Rectangle bounds, GraphicsPath path, BackStyleProvider back, BorderSide side, RibbonElementState state, IDisposable cache)
		{
			if (context == null)
			{
				throw new ArgumentNullException(StringTable.Get(219538));
			}
			if (back == null)
			{
				throw new ArgumentNullException(StringTable.Get(219584));
			}
			// Empty bounds hand the incoming cache back unchanged, without painting.
			if (bounds.Width <= 0 || bounds.Height <= 0) { return cache; }
			using (GraphicsStateRestorer restorer = new GraphicsStateRestorer(context.GetGraphics(), back.GetBackGraphicsHint(state)))
			{
				Image image = back.GetBackImage(state);
				BackgroundImageSettings imageStyle = back.GetBackImageStyle(state);
				GradientStyle colorStyle = back.GetBackColorStyle(state);
				Color color1 = back.GetBackColor1(state);
				Color color2 = back.GetBackColor2(state);
				float angle = back.GetBackColorAngle(state);
				// The aligned rectangle is used only by the Box, Shadowed, frame, outline,
				// path-gradient and default branches. The shape and blend painters receive the raw
				// bounds instead.
				Rectangle colorBounds = context.GetAlignedRectangle(back.GetBackColorAlign(state), bounds);
				Brush brush;
				Rectangle imageBounds;
				Brush imageBrush;
				// Shape and blend styles go to painters that may create or replace the cache.
				// Every other branch draws directly and leaves the cache untouched.
				switch (colorStyle)
				{
					case GradientStyle.Shape1:
						cache = ShapePainters.PaintShape1(context, bounds, color1, color2, side, path, cache);
						break;
					case GradientStyle.Shape2:
						cache = ShapePainters.PaintShape2(context, bounds, color1, color2, side, path, cache);
						break;
					case GradientStyle.Shape3:
						cache = ShapePainters.PaintShape3(context, bounds, color1, color2, side, path, cache);
						break;
					case GradientStyle.Shape4:
						cache = ShapePainters.PaintShape4(context, bounds, color1, color2, side, path, cache);
						break;
					case GradientStyle.Shape5:
						cache = ShapePainters.PaintShape5(context, bounds, color1, color2, side, path, cache);
						break;
					case GradientStyle.Shape6:
						cache = ShapePainters.PaintShape6(context, bounds, color1, color2, side, path, cache);
						break;
					case GradientStyle.Shape7:
						cache = ShapePainters.PaintShape7(context, bounds, color1, color2, side, path, cache);
						break;
					case GradientStyle.Shape8:
						cache = ShapePainters.PaintShape8(context, bounds, color1, color2, side, path, cache);
						break;
					case GradientStyle.Shape9:
						cache = ShapePainters.PaintShape9(context, bounds, color1, color2, side, path, cache);
						break;
					case GradientStyle.Shape10:
						cache = ShapePainters.PaintShape10(context, bounds, color1, color2, side, path, cache);
						break;
					case GradientStyle.Shape11:
						cache = ShapePainters.PaintShape11(context, bounds, color1, color2, side, path, cache);
						break;
					case GradientStyle.Shape0:
						cache = ShapePainters.PaintShape0(context, bounds, color1, color2, side, path, cache);
						break;
					case GradientStyle.Shape12:
						cache = ShapePainters.PaintShape12(context, bounds, color1, color2, side, path, cache);
						break;
					case GradientStyle.Shape13:
						cache = ShapePainters.PaintShape13(context, bounds, color1, color2, side, path, cache);
						break;
					case GradientStyle.Shape14:
						cache = ShapePainters.PaintShape14(context, bounds, color1, color2, side, path, cache);
						break;
					case GradientStyle.Shape15:
						cache = ShapePainters.PaintShape15(context, bounds, color1, color2, side, path, cache);
						break;
					case GradientStyle.Shape16:
						cache = ShapePainters.PaintShape16(context, bounds, color1, color2, side, path, cache);
						break;
					case GradientStyle.Shape17:
						cache = ShapePainters.PaintShape17(context, bounds, color1, color2, side, path, cache);
						break;
					case GradientStyle.Shape18:
						cache = ShapePainters.PaintShape18(context, bounds, color1, color2, side, path, cache);
						break;
					case GradientStyle.Shape19:
						cache = ShapePainters.PaintShape19(context, bounds, color1, color2, side, path, cache);
						break;
					case GradientStyle.Blend0:
						cache = GradientPainters.PaintBlend0(context, bounds, color1, color2, side, path, cache);
						break;
					case GradientStyle.Blend1:
						cache = GradientPainters.PaintBlend1(context, bounds, color1, color2, side, path, cache);
						break;
					case GradientStyle.Blend2:
						cache = GradientPainters.PaintBlend2(context, bounds, color1, color2, side, path, cache);
						break;
					case GradientStyle.Blend3:
						cache = GradientPainters.PaintBlend3(context, bounds, color1, color2, side, path, cache);
						break;
					// Both layered styles share one painter, and the final flag selects the
					// reversed order.
					case GradientStyle.Layered:
						cache = GradientPainters.PaintLayered(context, bounds, color1, color2, side, path, cache, false);
						break;
					case GradientStyle.LayeredReversed:
						cache = GradientPainters.PaintLayered(context, bounds, color1, color2, side, path, cache, true);
						break;
					case GradientStyle.Box:
						PaintFilledBox(context, colorBounds, color1, color2, path);
						break;
					// The five inset variants share one routine, which receives colorStyle to tell
					// them apart.
					case GradientStyle.Inset:
					case GradientStyle.InsetSoft:
					case GradientStyle.InsetHard:
					case GradientStyle.InsetGlow:
					case GradientStyle.InsetDouble:
						FillInsetBorder(context, bounds, color1, color2, colorStyle, path);
						break;
					case GradientStyle.Shadowed:
						FillShadowedPath(context, colorBounds, color1, color2, colorStyle, angle, side, path);
						break;
					case GradientStyle.Embossed:
						DrawEmbossedFrame(context, bounds, colorBounds, color1, color2, colorStyle, angle, side, path);
						break;
					case GradientStyle.GradientFrame:
						DrawGradientFrame(context, bounds, colorBounds, color1, color2, colorStyle, angle, side, path);
						break;
					case GradientStyle.Outlined:
						DrawOutlinedPath(context, bounds, colorBounds, color1, color2, colorStyle, angle, side, path);
						break;
					case GradientStyle.DoubleOutlined:
						DrawDoubleOutlinedPath(context, bounds, colorBounds, color1, color2, colorStyle, angle, side, path);
						break;
					case GradientStyle.PathGradient:
						FillPathGradientRegion(context, bounds, colorBounds, color1, color2, colorStyle, angle, side, path);
						break;
					// Any style not listed falls back to a plain gradient brush, which is disposed
					// in finally even if FillPath throws.
					default:
						brush = CreateGradientBrush(colorBounds, color1, color2, colorStyle, angle, side);
						try { context.GetGraphics().FillPath(brush, path); } finally { if (brush != null) { brush.Dispose(); } }
						break;
				}
				// The image is filled over the same path after the colour pass, so it overlays any
				// style, including the painter-based ones.
				if (HasImage(image))
				{
					imageBounds = context.GetAlignedRectangle(back.GetBackImageAlign(state), bounds);
					using (imageBrush = CreateImageBrush(imageBounds, image, imageStyle)) { context.GetGraphics().FillPath(imageBrush, path); }
				}
			}
			return cache;
		}
		/// <summary>
		/// Measures the content, including padding, for one state. The result is in outer
		/// orientation, so for Left and Right sides the width and height are swapped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Size GetContentPreferredSize(ILayoutContext context, ColorTable colors, ElementStyle style, BorderSide side, bool layoutOption, RibbonElementState state, bool measureOnly)
		{
			Rectangle available;
			Size[,] sizes;
			LayoutState layout;
			RightToLeft rightToLeft;
			int width;
			int height;
			Padding padding;
			ColorPart part;
			Size result;
			if (context == null)
			{
				throw new ArgumentNullException(StringTable.Get(219538));
			}
			if (colors == null)
			{
				throw new ArgumentNullException(StringTable.Get(219584));
			}
			// The available area is unbounded, so the measurement reports natural sizes rather
			// than sizes clipped to a control.
			available = new Rectangle(Point.Empty, new Size(int.MaxValue, int.MaxValue));
			// Each layout step writes its cell sizes into this grid through ref. The width and
			// height are then read from it.
			sizes = new Size[3, 3]
				{
		{ Size.Empty, Size.Empty, Size.Empty },
		{ Size.Empty, Size.Empty, Size.Empty },
		{ Size.Empty, Size.Empty, Size.Empty }
				};
			// The layout state is disposed in finally, even when a measuring step throws.
			layout = new LayoutState(layoutOption);
			try
			{
				int spacing = GetImageTextSpacing(colors, state);
				// On vertical sides, right-to-left is forced off; otherwise the control's setting
				// is used.
				bool vertical = side == BorderSide.Left || side == BorderSide.Right;
				rightToLeft = vertical ? RightToLeft.No : context.GetControl().RightToLeft;
				// The image is placed first, then the text and the check box. The last two take
				// the spacing and the measureOnly flag.
				LoadImageState(layout, colors, style, state, available, rightToLeft, ref sizes);
				DrawItemText(context, context.GetGraphics(), layout, colors, style, state, available, rightToLeft, spacing, ref sizes, measureOnly);
				PaintCheckBoxCell(context, context.GetGraphics(), layout, colors, style, state, available, rightToLeft, spacing, ref sizes, measureOnly);
				// The width spans all columns (the -1 arguments) including spacing, while the
				// height is the summed row heights.
				width = MeasureColumnSpan(sizes, -1, -1, spacing);
				height = GetTotalRowHeight(sizes);
				padding = colors.GetContentPadding(state);
				part = colors.GetPart();
				// For caption parts, the padding is recomputed from the measured content height
				// instead of using the state padding as is.
				if (part == ColorPart.Caption || part == ColorPart.CaptionSelected)
				{
					padding = GetContentPadding(padding, context, height);
				}
				// For width 40, height 16 and padding 4 on every side, Top or Bottom gives 48×24.
				// Left or Right swaps the axes to 24×48.
				switch (side)
				{
					case BorderSide.Top:
					case BorderSide.Bottom:
						result = new Size(width + padding.Horizontal, height + padding.Vertical);
						break;
					case BorderSide.Left:
					case BorderSide.Right:
						result = new Size(height + padding.Vertical, width + padding.Horizontal);
						break;
					// Any other side value yields an empty size.
					default:
						result = Size.Empty;
						break;
				}
				return result;
			}
			finally { if (layout != null) { ((IDisposable)layout).Dispose(); } }
		}
	}
}
