/*
 * Paints the track-bar parts of the ribbon tab renderer and reports whether a background, alone or
 * with a border, would let what lies beneath show through. The border overload of
 * EvalTransparentPaint settles the border first and falls back to the background-only check. Each
 * drawing method takes colors 1 to 3 from the element palette for the given render context.
 * DrawTrackPositionGlyph picks path builders by orientation and tick style, then strokes and fills
 * the three nested paths they return, from outer to inner.
 */
using ElementRenderers;
using System.Runtime.CompilerServices;
using BackgroundProperties;
using Palettes;
using SmoothingScopes;
using PaintContexts;
using BorderStyles;

namespace Ribbon.Rendering
{
	public partial class RibbonTabRenderer : RendererBase
	{
		/// <summary>
		/// Returns true as soon as a step shows the background is not fully opaque. A Solid color
		/// style stops before the second color is read, so with color 1 at alpha 255 and a Solid
		/// style the result is false even when color 2 has alpha 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool EvalTransparentPaint(IBackgroundStyle element, Styling4.RenderContext stateProvider)
		{
			if (element.GetBackDraw(stateProvider) == Chrome.BackDrawMode.None)
			{
				return true;
			}
			System.Drawing.Color backColor1 = element.GetBackColor1(stateProvider);
			if (backColor1.A < byte.MaxValue)
			{
				return true;
			}
			if (element.GetBackColorStyle(stateProvider) == Styles3.BackColorStyle.Solid)
			{
				return false;
			}
			System.Drawing.Color backColor2 = element.GetBackColor2(stateProvider);
			return backColor2.A < byte.MaxValue;
		}

		/// <summary>
		/// The border is tested first. Only when the border is drawn, unrounded and opaque does the
		/// background-only overload decide the result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool EvalTransparentPaint(IBackgroundStyle element, SeparatorInfo border, Styling4.RenderContext stateProvider)
		{
			// A zero or negative width means the border adds nothing, so the background alone
			// decides.
			if (border.GetBorderWidth(stateProvider) <= 0)
			{
				return EvalTransparentPaint(element, stateProvider);
			}
			if (border.GetBorderDraw(stateProvider) == Chrome.BackDrawMode.None)
			{
				return true;
			}
			// Any rounding above zero counts as transparent, whatever the border colors are.
			if (border.GetBorderRounding(stateProvider) > 0)
			{
				return true;
			}
			System.Drawing.Color color2 = border.GetBorderColor1(stateProvider);
			if (color2.A < byte.MaxValue)
			{
				return true;
			}
			// A Solid border never reads its second color; an opaque solid border passes the
			// question on to the background.
			if (border.GetBorderColorStyle(stateProvider) == Styles3.BackColorStyle.Solid)
			{
				return EvalTransparentPaint(element, stateProvider);
			}
			System.Drawing.Color borderColor2 = border.GetBorderColor2(stateProvider);
			if (borderColor2.A < byte.MaxValue)
			{
				return true;
			}
			// Both border colors are opaque here, so the background's answer stands.
			return EvalTransparentPaint(element, stateProvider);
		}

		/// <summary>
		/// Draws one tick line for every integer value from minimum to maximum inclusive. The ticks
		/// are spread evenly along the track and colored with palette color 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DrawTrackTicksGlyph(PaintContext graphics, Styling4.RenderContext stateProvider, IElementPalette theme, System.Drawing.Rectangle rectangle, System.Windows.Forms.Orientation orientation, bool useHotState, System.Drawing.Size maxThumbSize, int minimum, int maximum)
		{
			float range = maximum - minimum;
			using (System.Drawing.Pen pen = new System.Drawing.Pen(theme.GetElementColor1(stateProvider)))
			{
				if (orientation == System.Windows.Forms.Orientation.Horizontal)
				{
					// The span is shortened by a full thumb width and shifted by half of it, so
					// the end ticks line up with the thumb centre at either end. Example: X=0,
					// Width=100, thumb width 11 gives X=5 and Width=89, so ticks run from 5 to 94.
					int halfThumbWidth = maxThumbSize.Width / 2;
					rectangle.X += halfThumbWidth;
					rectangle.Width -= maxThumbSize.Width;
					// Int-by-float division gives a fractional step. Continuing the example with
					// minimum 0 and maximum 10, the step is 8.9, so the tick for value 3 sits at 5
					// + 3 × 8.9 = 31.7.
					float step = range == 0f ? float.MinValue : rectangle.Width / range;
					// Each position is computed from rectangle.X times the tick count, not added
					// up step by step. When minimum equals maximum the loop runs once with index
					// 0, so the single tick sits at rectangle.X.
					int index = 0;
					for (int value = minimum; value <= maximum; value++)
					{
						float x = rectangle.X + step * index;
						float top;
						float bottom;
						// Hot and normal states place the ticks one pixel apart. The first and
						// last ticks are one pixel longer: at the bottom in the hot state, at the
						// top otherwise.
						if (useHotState)
						{
							top = rectangle.Y + 1;
							bottom = rectangle.Bottom - 3;
							if (value == minimum || value == maximum)
							{
								bottom++;
							}
						}
						else
						{
							top = rectangle.Y + 2;
							bottom = rectangle.Bottom - 2;
							if (value == minimum || value == maximum)
							{
								top--;
							}
						}
						graphics.GetGraphics().DrawLine(pen, x, top, x, bottom);
						index++;
					}
				}
				else
				{
					// Mirrors the horizontal case along Y with the thumb height. Left and right
					// take the roles that top and bottom had there.
					int halfThumbHeight = maxThumbSize.Height / 2;
					rectangle.Y += halfThumbHeight;
					rectangle.Height -= maxThumbSize.Height;
					float step = range == 0f ? float.MinValue : rectangle.Height / range;
					int index = 0;
					for (int value = minimum; value <= maximum; value++)
					{
						float y = rectangle.Y + step * index;
						float left;
						float right;
						if (useHotState)
						{
							left = rectangle.X + 2;
							right = rectangle.Right - 2;
							if (value == minimum || value == maximum)
							{
								left--;
							}
						}
						else
						{
							left = rectangle.X + 1;
							right = rectangle.Right - 3;
							if (value == minimum || value == maximum)
							{
								right++;
							}
						}
						graphics.GetGraphics().DrawLine(pen, left, y, right, y);
						index++;
					}
				}
			}
		}

		/// <summary>
		/// Draws the track. In the normal state it is a sunken groove; in the hot state it is a
		/// filled wedge. Pen colors 1 and 2 and the color-3 brush come from the palette.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DrawTrackGlyph(PaintContext graphics, Styling4.RenderContext stateProvider, IElementPalette theme, System.Drawing.Rectangle rectangle, System.Windows.Forms.Orientation orientation, bool useHotState)
		{
			// Trims one pixel from each end along the track's length only.
			if (orientation == System.Windows.Forms.Orientation.Horizontal)
			{
				rectangle.Inflate(-1, 0);
			}
			else
			{
				rectangle.Inflate(0, -1);
			}
			using (System.Drawing.Pen pen = new System.Drawing.Pen(theme.GetElementColor1(stateProvider)))
			using (System.Drawing.Pen pen2 = new System.Drawing.Pen(theme.GetElementColor2(stateProvider)))
			using (System.Drawing.SolidBrush solidBrush = new System.Drawing.SolidBrush(theme.GetElementColor3(stateProvider)))
			{
				// Fills the interior one pixel in from every edge. Color 1 then traces the top and
				// left edges, and color 2 traces the right and bottom edges.
				if (!useHotState)
				{
					graphics.GetGraphics().FillRectangle(solidBrush, rectangle.X + 1, rectangle.Y + 1, rectangle.Width - 2, rectangle.Height - 2);
					graphics.GetGraphics().DrawLines(pen, new System.Drawing.Point[]
					{
						new System.Drawing.Point(rectangle.Right - 1, rectangle.Y),
						new System.Drawing.Point(rectangle.X, rectangle.Y),
						new System.Drawing.Point(rectangle.X, rectangle.Bottom - 1)
					});
					graphics.GetGraphics().DrawLines(pen2, new System.Drawing.Point[]
					{
						new System.Drawing.Point(rectangle.Right - 1, rectangle.Y + 1),
						new System.Drawing.Point(rectangle.Right - 1, rectangle.Bottom - 1),
						new System.Drawing.Point(rectangle.X + 1, rectangle.Bottom - 1)
					});
				}
				else if (orientation == System.Windows.Forms.Orientation.Horizontal)
				{
					// Hot horizontal track is a wedge rising from the bottom-left to the top-right
					// corner. It is filled, then outlined along the same closed outline.
					using (new GraphicsStateScope(graphics.GetGraphics()))
					{
						graphics.GetGraphics().FillPolygon(solidBrush, new System.Drawing.Point[]
						{
							new System.Drawing.Point(rectangle.X, rectangle.Bottom - 2),
							new System.Drawing.Point(rectangle.Right - 1, rectangle.Y),
							new System.Drawing.Point(rectangle.Right - 1, rectangle.Bottom - 1),
							new System.Drawing.Point(rectangle.X, rectangle.Bottom - 1),
							new System.Drawing.Point(rectangle.X, rectangle.Bottom - 2)
						});
						graphics.GetGraphics().DrawLines(pen, new System.Drawing.Point[]
						{
							new System.Drawing.Point(rectangle.Right - 1, rectangle.Y),
							new System.Drawing.Point(rectangle.Right - 1, rectangle.Bottom - 1),
							new System.Drawing.Point(rectangle.X, rectangle.Bottom - 1),
							new System.Drawing.Point(rectangle.X, rectangle.Bottom - 2),
							new System.Drawing.Point(rectangle.Right - 1, rectangle.Y)
						});
					}
				}
				else
				{
					// Hot vertical track is a wedge that is full width at the top and narrows to
					// the bottom-left.
					using (new GraphicsStateScope(graphics.GetGraphics()))
					{
						graphics.GetGraphics().FillPolygon(solidBrush, new System.Drawing.Point[]
						{
							new System.Drawing.Point(rectangle.X + 1, rectangle.Bottom - 1),
							new System.Drawing.Point(rectangle.Right - 1, rectangle.Y + 1),
							new System.Drawing.Point(rectangle.X, rectangle.Y + 1),
							new System.Drawing.Point(rectangle.X, rectangle.Bottom - 1),
							new System.Drawing.Point(rectangle.X + 1, rectangle.Bottom - 1)
						});
						graphics.GetGraphics().DrawLines(pen, new System.Drawing.Point[]
						{
							new System.Drawing.Point(rectangle.Right - 1, rectangle.Y + 1),
							new System.Drawing.Point(rectangle.X, rectangle.Y + 1),
							new System.Drawing.Point(rectangle.X, rectangle.Bottom - 1),
							new System.Drawing.Point(rectangle.X + 1, rectangle.Bottom - 1),
							new System.Drawing.Point(rectangle.Right - 1, rectangle.Y + 1)
						});
					}
				}
			}
		}

		/// <summary>
		/// Draws the thumb. Its shape follows the orientation and tick style: a rounded block, a
		/// shape with a pointed top, or a down arrow when horizontal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DrawTrackPositionGlyph(PaintContext graphics, Styling4.RenderContext stateProvider, IElementPalette theme, System.Drawing.Rectangle rectangle, System.Windows.Forms.Orientation orientation, System.Windows.Forms.TickStyle ticks)
		{
			System.Drawing.Drawing2D.GraphicsPath graphicsPath = null;
			System.Drawing.Drawing2D.GraphicsPath graphicsPath2 = null;
			System.Drawing.Drawing2D.GraphicsPath graphicsPath3 = null;
			if (orientation == System.Windows.Forms.Orientation.Horizontal)
			{
				switch (ticks)
				{
					case System.Windows.Forms.TickStyle.None:
					case System.Windows.Forms.TickStyle.Both:
						// With no ticks or ticks on both sides the thumb is a symmetric rounded
						// block.
						BuildBothSidesPaths(rectangle, ref graphicsPath, ref graphicsPath2, ref graphicsPath3);
						break;
					case System.Windows.Forms.TickStyle.TopLeft:
						BuildTopLeftPaths(rectangle, ref graphicsPath, ref graphicsPath2, ref graphicsPath3);
						break;
					case System.Windows.Forms.TickStyle.BottomRight:
						BuildBottomRightPaths(rectangle, ref graphicsPath, ref graphicsPath2, ref graphicsPath3);
						break;
				}
			}
			else
			{
				switch (ticks)
				{
					case System.Windows.Forms.TickStyle.None:
					case System.Windows.Forms.TickStyle.Both:
						BuildBothSidesPaths(rectangle, ref graphicsPath, ref graphicsPath2, ref graphicsPath3);
						break;
					case System.Windows.Forms.TickStyle.TopLeft:
						// Vertical one-sided styles use GetInsetBorderPaths and GetBorderPaths
						// rather than the pointed-shape builders used when horizontal.
						GetInsetBorderPaths(rectangle, ref graphicsPath, ref graphicsPath2, ref graphicsPath3);
						break;
					case System.Windows.Forms.TickStyle.BottomRight:
						GetBorderPaths(rectangle, ref graphicsPath, ref graphicsPath2, ref graphicsPath3);
						break;
				}
			}
			// A tick style that no case matches leaves the paths null. Nothing is drawn and
			// nothing needs disposing.
			if (graphicsPath == null || graphicsPath2 == null || graphicsPath3 == null)
			{
				return;
			}
			using (new GraphicsStateScope(graphics.GetGraphics()))
			using (System.Drawing.Pen pen = new System.Drawing.Pen(theme.GetElementColor1(stateProvider)))
			using (System.Drawing.Pen pen2 = new System.Drawing.Pen(theme.GetElementColor2(stateProvider)))
			{
				// Paint order matters, since later steps cover earlier ones. The outer outline
				// uses color 1, then the inner path is filled with color 3 and outlined in color
				// 2, and the innermost gradient goes on top.
				graphics.GetGraphics().DrawPath(pen, graphicsPath);
				using (System.Drawing.SolidBrush solidBrush = new System.Drawing.SolidBrush(theme.GetElementColor3(stateProvider)))
				{
					graphics.GetGraphics().FillPath(solidBrush, graphicsPath2);
				}
				graphics.GetGraphics().DrawPath(pen2, graphicsPath2);
				// The gradient spans the innermost path's bounds at 90 degrees, running top to
				// bottom from color 1 to color 2.
				using (System.Drawing.Drawing2D.LinearGradientBrush linearGradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(graphicsPath3.GetBounds(), theme.GetElementColor1(stateProvider), theme.GetElementColor2(stateProvider), 90f))
				{
					graphics.GetGraphics().FillPath(linearGradientBrush, graphicsPath3);
				}
			}
			// The builders hand their new paths to this method, which disposes of them once
			// drawing is done.
			graphicsPath.Dispose();
			graphicsPath2.Dispose();
			graphicsPath3.Dispose();
		}

		/// <summary>
		/// Builds an outer rounded outline, an inner one inset by one pixel, and a plain rectangle
		/// further in. Example: a rectangle at 0,0 sized 11×21 gives an inner outline at 1,1 sized
		/// 9×19 and an innermost rectangle at 3,3 sized 4×14.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BuildBothSidesPaths(System.Drawing.Rectangle rectangle, ref System.Drawing.Drawing2D.GraphicsPath path1, ref System.Drawing.Drawing2D.GraphicsPath path2, ref System.Drawing.Drawing2D.GraphicsPath path3)
		{
			path1 = CreateThumbPath(rectangle);
			rectangle.Inflate(-1, -1);
			path2 = CreateThumbPath(rectangle);
			path3 = new System.Drawing.Drawing2D.GraphicsPath();
			path3.AddRectangle(new System.Drawing.Rectangle(rectangle.X + 2, rectangle.Y + 2, rectangle.Width - 5, rectangle.Height - 5));
		}

		/// <summary>
		/// Traces a closed outline around the rectangle's edge pixels, ending on its start point.
		/// The top corners are cut by 0.75 pixel and the bottom corners by a full pixel.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private System.Drawing.Drawing2D.GraphicsPath CreateThumbPath(System.Drawing.Rectangle rectangle)
		{
			System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
			graphicsPath.AddLines(new System.Drawing.PointF[]
			{
				new System.Drawing.PointF(rectangle.X + 0.75f, rectangle.Y),
				new System.Drawing.PointF(rectangle.Right - 1.75f, rectangle.Y),
				new System.Drawing.PointF(rectangle.Right - 1f, rectangle.Y + 0.75f),
				new System.Drawing.PointF(rectangle.Right - 1f, rectangle.Bottom - 2f),
				new System.Drawing.PointF(rectangle.Right - 2f, rectangle.Bottom - 1f),
				new System.Drawing.PointF(rectangle.X + 1f, rectangle.Bottom - 1f),
				new System.Drawing.PointF(rectangle.X, rectangle.Bottom - 2f),
				new System.Drawing.PointF(rectangle.X, rectangle.Y + 0.75f),
				new System.Drawing.PointF(rectangle.X + 0.75f, rectangle.Y)
			});
			return graphicsPath;
		}

		/// <summary>
		/// Builds three nested pointed shapes. The innermost is inset two more pixels, then moved
		/// down one and shortened by one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BuildTopLeftPaths(System.Drawing.Rectangle rectangle, ref System.Drawing.Drawing2D.GraphicsPath path1, ref System.Drawing.Drawing2D.GraphicsPath path2, ref System.Drawing.Drawing2D.GraphicsPath path3)
		{
			path1 = CreateHalfWidthThumbPath(rectangle);
			rectangle.Inflate(-1, -1);
			path2 = CreateHalfWidthThumbPath(rectangle);
			rectangle.Inflate(-2, -2);
			rectangle.Y++;
			rectangle.Height--;
			path3 = CreateHalfWidthThumbPath(rectangle);
		}

		/// <summary>
		/// Builds a shape with a flat bottom and an apex at the top centre, whose sides fall at 45
		/// degrees to the shoulders. Example: X=0, Y=0, Width=11 gives num4=5, the apex at (5,0)
		/// and the right shoulder at (10,5).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private System.Drawing.Drawing2D.GraphicsPath CreateHalfWidthThumbPath(System.Drawing.Rectangle rectangle)
		{
			float num4 = rectangle.Width / 2f - 0.5f;
			System.Drawing.Drawing2D.GraphicsPath result = new System.Drawing.Drawing2D.GraphicsPath();
			result.AddLines(new System.Drawing.PointF[]
			{
				new System.Drawing.PointF(rectangle.X + num4, rectangle.Y),
				new System.Drawing.PointF(rectangle.Right - 1f, rectangle.Y + num4),
				new System.Drawing.PointF(rectangle.Right - 1f, rectangle.Bottom - 2f),
				new System.Drawing.PointF(rectangle.Right - 2f, rectangle.Bottom - 1f),
				new System.Drawing.PointF(rectangle.X + 1f, rectangle.Bottom - 1f),
				new System.Drawing.PointF(rectangle.X, rectangle.Bottom - 2f),
				new System.Drawing.PointF(rectangle.X, rectangle.Y + num4),
				new System.Drawing.PointF(rectangle.X + num4, rectangle.Y)
			});
			return result;
		}

		/// <summary>
		/// Builds three nested down arrows. The innermost is inset two more pixels and loses one
		/// pixel of height.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BuildBottomRightPaths(System.Drawing.Rectangle rectangle, ref System.Drawing.Drawing2D.GraphicsPath path1, ref System.Drawing.Drawing2D.GraphicsPath path2, ref System.Drawing.Drawing2D.GraphicsPath path3)
		{
			path1 = CreateDownArrowPath(rectangle);
			rectangle.Inflate(-1, -1);
			path2 = CreateDownArrowPath(rectangle);
			rectangle.Inflate(-2, -2);
			rectangle.Height--;
			path3 = CreateDownArrowPath(rectangle);
		}

		/// <summary>
		/// Builds a flat top with cut corners. The straight sides stop num4 + 1 above the bottom
		/// and meet at a tip on the bottom row. Example: 0,0 sized 11×21 gives num4=5, sides ending
		/// at y=15 and the tip at (5,20).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private System.Drawing.Drawing2D.GraphicsPath CreateDownArrowPath(System.Drawing.Rectangle rectangle)
		{
			float num4 = rectangle.Width / 2f - 0.5f;
			System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
			graphicsPath.AddLines(new System.Drawing.PointF[]
			{
				new System.Drawing.PointF(rectangle.X + 0.75f, rectangle.Y),
				new System.Drawing.PointF(rectangle.Right - 1.75f, rectangle.Y),
				new System.Drawing.PointF(rectangle.Right - 1f, rectangle.Y + 0.75f),
				new System.Drawing.PointF(rectangle.Right - 1f, rectangle.Bottom - num4 - 1f),
				new System.Drawing.PointF(rectangle.X + num4, rectangle.Bottom - 1f),
				new System.Drawing.PointF(rectangle.X, rectangle.Bottom - num4 - 1f),
				new System.Drawing.PointF(rectangle.X, rectangle.Y + 0.75f),
				new System.Drawing.PointF(rectangle.X + 0.75f, rectangle.Y)
			});
			return graphicsPath;
		}
	}
}
