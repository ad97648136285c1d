/*
 * Builds and paints the rounded edges of ribbon tabs and button groups with GDI+ paths and
 * gradient brushes. DrawTabBackground paints nothing itself: it builds the tab's outline paths,
 * glow geometry, brushes and pens and stores them in a ButtonPaintState for later drawing, and
 * DrawTabSeparators fills its strips with two of those brushes. BeginGroupPaint keeps a
 * GradientBorderPainter in a caller-held cache and rebuilds it only when needed. Rebuilding calls
 * the side's edge builder, which sets the painter's outer, inner and fill paths and its gradient,
 * and then the shape is painted from those paths.
 */
using c7MKiGb8iLGqNPAmWMu;
using efj6EI5Ky9cD5equUlg;
using TextHintScopes;
using hpnYJ4ODaphPRBJZF6f;
using jEfurd2DVrdYaeIFQBX;
using JGgbUoGGk6ahaJOuImLb;
using RibbonColorTables;
using Painting.GradientBorders;
using rHYathPDHQqGIkPZhsB;
using RtsN22WG8jhQrfMXp7T;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RibbonRendering
{
	public partial class RibbonButtonRenderer : RibbonRendererBase
	{
		#region Protected Methods

		/// <summary>
		/// The three paths are created here and stored in state, so they stay alive after the
		/// method returns and are kept by the state object. The outline path forms a U that is open
		/// at the top. It runs down the left side, bevels into a bottom line one pixel above
		/// Bottom, and climbs back up the right side.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DrawTabBackground(Rectangle bounds, Color borderColor, Color glowColor, ButtonPaintState state)
		{
			GraphicsPath outlinePath = new GraphicsPath();
			GraphicsPath bottomLinePath = new GraphicsPath();
			GraphicsPath glowPath = new GraphicsPath();

			outlinePath.AddLine((float)(bounds.Left + 1), (float)(bounds.Top + 1), (float)(bounds.Left + 1), bounds.Bottom - 2.5f);
			outlinePath.AddLine((float)(bounds.Left + 1), bounds.Bottom - 2.5f, (float)(bounds.Left + 3), (float)(bounds.Bottom - 1));
			outlinePath.AddLine(bounds.Left + 3, bounds.Bottom - 1, bounds.Right - 4, bounds.Bottom - 1);
			outlinePath.AddLine(bounds.Right - 4, bounds.Bottom - 1, bounds.Right - 2, bounds.Bottom - 2.5f);
			outlinePath.AddLine((float)(bounds.Right - 2), bounds.Bottom - 2.5f, (float)(bounds.Right - 2), (float)(bounds.Top + 1));

			// A shorter bottom line one pixel inside the outline, with one-pixel bevels at each
			// end.
			bottomLinePath.AddLine(bounds.Left + 3, bounds.Bottom - 3, bounds.Left + 4, bounds.Bottom - 2);
			bottomLinePath.AddLine(bounds.Left + 4, bounds.Bottom - 2, bounds.Right - 5, bounds.Bottom - 2);
			bottomLinePath.AddLine(bounds.Right - 5, bounds.Bottom - 2, bounds.Right - 4, bounds.Bottom - 3);

			// The area below the top edge is split into two halves, and the upper half gets the
			// extra row when the height is odd. For example, a height of 24 gives glowHeight 21,
			// lowerHeight 10 and upperHeight 11. With Top 0 that puts LowerBounds at Y 12, height
			// 10, and UpperBounds at Y 1, height 11, both 3 pixels in from each side.
			int glowHeight = bounds.Height - 3;
			int lowerHeight = glowHeight / 2;
			int upperHeight = glowHeight - lowerHeight;
			state.LowerBounds = new Rectangle(bounds.Left + 3, bounds.Bottom - 2 - lowerHeight, bounds.Width - 6, lowerHeight);
			state.UpperBounds = new Rectangle(bounds.Left + 3, bounds.Bottom - 2 - lowerHeight - upperHeight, bounds.Width - 6, upperHeight);
			Rectangle glowArea = new Rectangle(bounds.Left + 3, bounds.Bottom - 2 - lowerHeight - upperHeight, bounds.Width - 6, lowerHeight + upperHeight);

			// The gradient rectangles are one pixel wider on each side and start half a pixel
			// higher than the areas they cover.
			RectangleF lowerGradientBounds = new RectangleF((float)(state.LowerBounds.Left - 1), state.LowerBounds.Top - 0.5f, (float)(state.LowerBounds.Width + 2), (float)(state.LowerBounds.Height + 1));
			state.UpperGradientBounds = new RectangleF((float)(state.UpperBounds.Left - 1), state.UpperBounds.Top - 0.5f, (float)(state.UpperBounds.Width + 2), (float)(state.UpperBounds.Height + 1));
			// At 180 degrees the glow colour starts on the right and fades toward the left. The
			// fade brush at 0 degrees runs the other way, to transparent on the right. The
			// highlight at 270 degrees runs from its base colour at the bottom to translucent
			// white at the top.
			state.LowerGlowBrush = new LinearGradientBrush(lowerGradientBounds, Color.FromArgb(85, glowColor), GetGlowFadeColor(), 180f);
			state.LowerGlowBrush.Blend = CenterBlend;
			state.LowerFadeBrush = new LinearGradientBrush(lowerGradientBounds, Color.FromArgb(85, glowColor), Color.Transparent, 0f);
			state.LowerFadeBrush.Blend = CenterBlend;
			state.HighlightBrush = new LinearGradientBrush(lowerGradientBounds, Color.FromArgb(28, GetHighlightBaseColor()), Color.FromArgb(125, Color.White), 270f);
			state.TintBrush = new SolidBrush(Color.FromArgb(85, glowColor));
			// The glow ellipse is 25% wider than glowArea and is shifted left by an eighth of its
			// width, using integer division. For a glowArea at X 3 and width 54, the shift is 54/8
			// = 6, so the ellipse starts at X -3 and is 67.5 wide.
			state.GlowBounds = new RectangleF((float)(glowArea.Left - glowArea.Width / 8), (float)glowArea.Top, glowArea.Width * 1.25f, (float)glowArea.Height);

			// The ellipse and its PathGradientBrush are built only for a rectangle with positive
			// width and height. Otherwise GlowBrush is not assigned here and GlowPath stays empty.
			if (state.GlowBounds.Width > 0f && state.GlowBounds.Height > 0f)
			{
				glowPath.AddEllipse(state.GlowBounds);
				state.GlowBrush = new PathGradientBrush(glowPath);
				state.GlowBrush.CenterColor = Color.FromArgb(92, Color.White);
				// The centre point is the middle of the ellipse. The colour is translucent white
				// there and fades to transparent at its rim.
				PointF centerPoint = new PointF(state.GlowBounds.Left + state.GlowBounds.Width / 2f, state.GlowBounds.Bottom - state.GlowBounds.Height / 2f);
				state.GlowBrush.CenterPoint = centerPoint;
				state.GlowBrush.SurroundColors = new Color[] { Color.Transparent };
			}

			// The separator rectangle is two pixels wider than the tab and two pixels shorter.
			// Both separator brushes run from transparent at the bottom to their colour at the
			// top.
			RectangleF separatorBounds = new RectangleF((float)(bounds.Left - 1), (float)bounds.Top, (float)(bounds.Width + 2), (float)(bounds.Height - 2));
			RectangleF outlineBounds = new RectangleF((float)(bounds.Left + 1), (float)bounds.Top, (float)(bounds.Width - 2), (float)bounds.Height);
			state.SeparatorDarkBrush = new LinearGradientBrush(separatorBounds, Color.Transparent, uksNffuSXig, 270f);
			state.SeparatorDarkBrush.Blend = FadeBlend;
			state.SeparatorLightBrush = new LinearGradientBrush(separatorBounds, Color.Transparent, ShadowColor, 270f);
			state.SeparatorLightBrush.Blend = ShadowBlend;

			// The outline gradient runs from OutlineColor on the right to uksNffuSXig on the left.
			// The pen draws with that brush rather than a solid colour.
			state.OutlineBrush = new LinearGradientBrush(outlineBounds, OutlineColor, uksNffuSXig, 180f);
			state.OutlineBrush.Blend = OutlineBlend;
			state.OutlinePen = new Pen(state.OutlineBrush);
			state.BorderPen = new Pen(borderColor);
			state.OutlinePath = outlinePath;
			state.BottomLinePath = bottomLinePath;
			state.GlowPath = glowPath;
		}

		/// <summary>
		/// Draws four one-pixel vertical strips, each from Top+1 with a height of Height-4. The
		/// dark strips sit on the outermost columns, and the light strips sit two columns inside
		/// them. The method relies on the separator brushes that DrawTabBackground stores in state,
		/// so it must run after that method on the same state.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DrawTabSeparators(Rectangle bounds, ButtonPaintState state, Graphics graphics)
		{
			graphics.FillRectangle(state.SeparatorDarkBrush, bounds.Left, bounds.Top + 1, 1, bounds.Height - 4);
			graphics.FillRectangle(state.SeparatorLightBrush, bounds.Left + 2, bounds.Top + 1, 1, bounds.Height - 4);
			graphics.FillRectangle(state.SeparatorDarkBrush, bounds.Right - 1, bounds.Top + 1, 1, bounds.Height - 4);
			graphics.FillRectangle(state.SeparatorLightBrush, bounds.Right - 3, bounds.Top + 1, 1, bounds.Height - 4);
		}

		/// <summary>
		/// Returns the cache the caller should keep for the next call. That is either the same
		/// object, or a new GradientBorderPainter that replaces a cache of another type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual IDisposable BeginGroupPaint(ButtonElement element, GraphicsContext context, Rectangle bounds, RibbonElementState state, RibbonColorTable colorTable, BorderSide side, IDisposable cache, bool extendedGlass)
		{
			// An empty area paints nothing and leaves the cache untouched.
			if (bounds.Width <= 0 || bounds.Height <= 0)
			{
				return cache;
			}

			Color borderColor = colorTable.GetRibbonBorderColor(state);
			Color fillColor = colorTable.GetRibbonFillColor(state);
			Color edgeColor = colorTable.GetRibbonShadowColor(state);
			Color backColor = colorTable.GetRibbonBackColor4(state);
			Color accentColor = colorTable.GetRibbonBackColor5(state);
			// A newly created painter keeps needsUpdate true, so its paths and brushes are always
			// built on first use.
			bool needsUpdate = true;

			GradientBorderPainter painter;
			// A cached painter is reused when IsPainterCurrent accepts it. That check is made
			// against the colour-table colours before any accent mixing.
			if (cache != null && cache is GradientBorderPainter)
			{
				painter = (GradientBorderPainter)cache;
				needsUpdate = !IsPainterCurrent(painter, bounds, borderColor, fillColor, edgeColor, backColor, side);
			}
			else
			{
				// A cache of any other type is disposed before it is replaced by the new painter.
				if (cache != null)
				{
					cache.Dispose();
				}
				painter = new GradientBorderPainter(bounds, borderColor, fillColor, edgeColor, backColor, side);
				cache = painter;
			}

			// The painter is disposed and then filled in again on the same object.
			if (needsUpdate)
			{
				painter.Dispose();

				// When the colour table has an accent colour, it becomes the border colour. It is
				// first mixed 65/35 with the shade colour unless extendedGlass is set. The fill
				// takes 20% of a lightened accent, and the edge takes 30% of the accent.
				if (accentColor != Color.Empty)
				{
					if (!extendedGlass)
					{
						accentColor = ColorMath.Mix(accentColor, 0.65f, GetShadeColor(), 0.35f);
					}
					borderColor = accentColor;
					fillColor = ColorMath.Mix(fillColor, 0.8f, ControlPaint.Light(accentColor), 0.2f);
					edgeColor = ColorMath.Mix(edgeColor, 0.7f, accentColor, 0.3f);
				}

				// The side picks which edge builder sets the paths and gradient. A side outside
				// these four cases leaves them unset.
				switch (side)
				{
					case BorderSide.Top:
						DrawTopEdge(bounds, edgeColor, backColor, painter);
						break;
					case BorderSide.Bottom:
						DrawBottomEdge(bounds, edgeColor, backColor, painter);
						break;
					case BorderSide.Left:
						DrawLeftEdge(bounds, edgeColor, backColor, painter);
						break;
					case BorderSide.Right:
						PaintButtonBorder(bounds, edgeColor, backColor, painter);
						break;
				}

				// The pen and brush are created after the switch, so they use the accent-adjusted
				// colours.
				painter.BorderPen = new Pen(borderColor);
				painter.FillBrush = new SolidBrush(fillColor);
			}

			// Painting runs in order. The inner path is filled with the solid fill, the outer path
			// is stroked inside a GraphicsScope that is disposed right after, and the gradient is
			// then laid over the smaller fill path.
			context.GetGraphics().FillPath(painter.FillBrush, painter.InnerPath);

			GraphicsScope scope = new GraphicsScope(context.GetGraphics());
			try
			{
				context.GetGraphics().DrawPath(painter.BorderPen, painter.OuterPath);
			}
			finally
			{
				if (scope != null)
				{
					((IDisposable)scope).Dispose();
				}
			}

			context.GetGraphics().FillPath(painter.GradientBrush, painter.FillPath);
			return cache;
		}

		/// <summary>
		/// Builds a shape that is open at the bottom, with bevelled top corners. The outer path
		/// stops two pixels above Bottom and the inner path stops one pixel above it. The second
		/// argument is the edge colour and the third is the back colour, matching the parameter
		/// names endColor and startColor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DrawTopEdge(Rectangle bounds, Color endColor, Color startColor, GradientBorderPainter painter)
		{
			GraphicsPath outerPath = new GraphicsPath();
			GraphicsPath innerPath = new GraphicsPath();
			GraphicsPath fillPath = new GraphicsPath();

			outerPath.AddLine(bounds.Left, bounds.Bottom - 2, bounds.Left, bounds.Top + 1.75f);
			outerPath.AddLine(bounds.Left, bounds.Top + 1.75f, bounds.Left + 1, bounds.Top);
			outerPath.AddLine(bounds.Left + 1, bounds.Top, bounds.Right - 2, bounds.Top);
			outerPath.AddLine((float)(bounds.Right - 2), (float)bounds.Top, (float)(bounds.Right - 1), bounds.Top + 1.75f);
			outerPath.AddLine((float)(bounds.Right - 1), bounds.Top + 1.75f, (float)(bounds.Right - 1), (float)(bounds.Bottom - 2));

			innerPath.AddLine(bounds.Left, bounds.Bottom - 1, bounds.Left, bounds.Top + 1.5f);
			innerPath.AddLine(bounds.Left, bounds.Top + 1.5f, bounds.Left + 1, bounds.Top);
			innerPath.AddLine(bounds.Left + 1, bounds.Top, bounds.Right - 2, bounds.Top);
			innerPath.AddLine(bounds.Right - 2, bounds.Top, bounds.Right - 1, bounds.Top + 1.5f);
			innerPath.AddLine(bounds.Right - 1, bounds.Top + 1.5f, bounds.Right - 1, bounds.Bottom - 1);

			// Rectangle is a struct passed by value, so shrinking it here only affects the fill
			// path and gradient below. For bounds (0,0,40,20), the fill uses (2,2,37,18), and the
			// gradient rectangle is (1,1,39,20).
			bounds.X += 2;
			bounds.Y += 2;
			bounds.Width -= 3;
			bounds.Height -= 2;

			fillPath.AddLine(bounds.Left, bounds.Bottom - 1, bounds.Left, bounds.Top + 1f);
			fillPath.AddLine(bounds.Left, bounds.Top + 1f, bounds.Left + 1, bounds.Top);
			fillPath.AddLine(bounds.Left + 1, bounds.Top, bounds.Right - 2, bounds.Top);
			fillPath.AddLine((float)(bounds.Right - 2), (float)bounds.Top, (float)(bounds.Right - 1), bounds.Top + 1f);
			fillPath.AddLine((float)(bounds.Right - 1), bounds.Top + 1f, (float)(bounds.Right - 1), (float)(bounds.Bottom - 1));

			painter.OuterPath = outerPath;
			painter.InnerPath = innerPath;
			painter.FillPath = fillPath;
			// At 270 degrees, startColor sits at the bottom and endColor at the top, so the edge
			// colour lands on the bordered side.
			painter.GradientBrush = new LinearGradientBrush(new RectangleF((float)(bounds.X - 1), (float)(bounds.Y - 1), (float)(bounds.Width + 2), (float)(bounds.Height + 2)), startColor, endColor, 270f);
			painter.GradientBrush.Blend = EdgeFadeBlend;
		}

		/// <summary>
		/// Mirrors DrawTopEdge: the shape is open at the top with bevelled bottom corners. The
		/// outer path bevels over 2.75 pixels and the inner path over 2.5.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DrawBottomEdge(Rectangle bounds, Color endColor, Color startColor, GradientBorderPainter painter)
		{
			GraphicsPath outerPath = new GraphicsPath();
			GraphicsPath innerPath = new GraphicsPath();
			GraphicsPath fillPath = new GraphicsPath();

			outerPath.AddLine(bounds.Left, bounds.Top, bounds.Left, bounds.Bottom - 2.75f);
			outerPath.AddLine(bounds.Left, bounds.Bottom - 2.75f, bounds.Left + 1, bounds.Bottom - 1);
			outerPath.AddLine(bounds.Left + 1, bounds.Bottom - 1, bounds.Right - 2, bounds.Bottom - 1);
			outerPath.AddLine(bounds.Right - 2, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 2.75f);
			outerPath.AddLine(bounds.Right - 1, bounds.Bottom - 2.75f, bounds.Right - 1, bounds.Top);

			innerPath.AddLine((float)bounds.Left, (float)bounds.Top, (float)bounds.Left, bounds.Bottom - 2.5f);
			innerPath.AddLine(bounds.Left, bounds.Bottom - 2.5f, bounds.Left + 1, bounds.Bottom - 1);
			innerPath.AddLine(bounds.Left + 1, bounds.Bottom - 1, bounds.Right - 2, bounds.Bottom - 1);
			innerPath.AddLine((float)(bounds.Right - 2), (float)(bounds.Bottom - 1), (float)(bounds.Right - 1), bounds.Bottom - 2.5f);
			innerPath.AddLine((float)(bounds.Right - 1), bounds.Bottom - 2.5f, (float)(bounds.Right - 1), (float)bounds.Top);

			// Only X, Width and Height shrink here, so the fill keeps the original top. Its bottom
			// corners bevel over two pixels.
			bounds.X += 2;
			bounds.Width -= 3;
			bounds.Height -= 2;

			fillPath.AddLine(bounds.Left, bounds.Top, bounds.Left, bounds.Bottom - 2);
			fillPath.AddLine(bounds.Left, bounds.Bottom - 2, bounds.Left + 2, bounds.Bottom);
			fillPath.AddLine(bounds.Left + 2, bounds.Bottom, bounds.Right - 3, bounds.Bottom);
			fillPath.AddLine(bounds.Right - 3, bounds.Bottom, bounds.Right - 1, bounds.Bottom - 2);
			fillPath.AddLine(bounds.Right - 1, bounds.Bottom - 2, bounds.Right - 1, bounds.Top);

			painter.OuterPath = outerPath;
			painter.InnerPath = innerPath;
			painter.FillPath = fillPath;
			// At 90 degrees, startColor is at the top and endColor at the bottom, which puts the
			// edge colour on the bottom side.
			painter.GradientBrush = new LinearGradientBrush(new RectangleF((float)(bounds.X - 1), (float)(bounds.Y - 1), (float)(bounds.Width + 2), (float)(bounds.Height + 2)), startColor, endColor, 90f);
			painter.GradientBrush.Blend = EdgeFadeBlend;
		}

		/// <summary>
		/// Builds a shape that is open on the right. Each path starts at the top-right, runs left,
		/// and bevels down the left side. It then ends at the bottom-right, one pixel above Bottom.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DrawLeftEdge(Rectangle bounds, Color endColor, Color startColor, GradientBorderPainter painter)
		{
			GraphicsPath outerPath = new GraphicsPath();
			GraphicsPath innerPath = new GraphicsPath();
			GraphicsPath fillPath = new GraphicsPath();

			outerPath.AddLine((float)(bounds.Right - 1), (float)bounds.Top, bounds.Left + 1.75f, (float)bounds.Top);
			outerPath.AddLine(bounds.Left + 1.75f, bounds.Top, bounds.Left, bounds.Top + 1);
			outerPath.AddLine((float)bounds.Left, (float)(bounds.Top + 1), (float)bounds.Left, bounds.Bottom - 2.5f);
			outerPath.AddLine((float)bounds.Left, bounds.Bottom - 2.5f, bounds.Left + 1.75f, (float)(bounds.Bottom - 1));
			outerPath.AddLine(bounds.Left + 1.75f, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);

			innerPath.AddLine(bounds.Right - 1, bounds.Top, bounds.Left + 1.75f, bounds.Top);
			innerPath.AddLine(bounds.Left + 1.75f, (float)bounds.Top, (float)bounds.Left, (float)(bounds.Top + 1));
			innerPath.AddLine((float)bounds.Left, (float)(bounds.Top + 1), (float)bounds.Left, bounds.Bottom - 2.5f);
			innerPath.AddLine((float)bounds.Left, bounds.Bottom - 2.5f, bounds.Left + 1.75f, (float)(bounds.Bottom - 1));
			innerPath.AddLine(bounds.Left + 1.75f, (float)(bounds.Bottom - 1), (float)(bounds.Right - 1), (float)(bounds.Bottom - 1));

			// The fill shrinks by two pixels on the left and top and one on the bottom.
			bounds.X += 2;
			bounds.Y += 2;
			bounds.Width -= 2;
			bounds.Height -= 3;

			fillPath.AddLine(bounds.Right - 1, bounds.Top, bounds.Left + 1, bounds.Top);
			fillPath.AddLine(bounds.Left + 1, bounds.Top, bounds.Left, bounds.Top + 1);
			fillPath.AddLine(bounds.Left, bounds.Top + 1, bounds.Left, bounds.Bottom - 2);
			fillPath.AddLine((float)bounds.Left, bounds.Bottom - 2.5f, bounds.Left + 1.5f, (float)(bounds.Bottom - 1));
			fillPath.AddLine(bounds.Left + 1.5f, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);

			painter.OuterPath = outerPath;
			painter.InnerPath = innerPath;
			painter.FillPath = fillPath;
			// At 180 degrees, startColor is on the right and endColor on the left, so the edge
			// colour lands on the left side.
			painter.GradientBrush = new LinearGradientBrush(new RectangleF((float)(bounds.X - 1), (float)(bounds.Y - 1), (float)(bounds.Width + 2), (float)(bounds.Height + 2)), startColor, endColor, 180f);
			painter.GradientBrush.Blend = EdgeFadeBlend;
		}

		#endregion Protected Methods
	}
}
