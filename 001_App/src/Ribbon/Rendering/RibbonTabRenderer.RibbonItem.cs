using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Rendering.Headers;
using Rendering.Checkboxes;

namespace Ribbon.Rendering
{
    /// <summary>
    /// A renderer that draws ribbon tabs and buttons.
    /// </summary>
	public partial class RibbonTabRenderer : ElementRenderers.RendererBase
	{
		#region Button

		/// <summary>
		/// Draws the border of a pressed button.
		/// </summary>
		/// <param name="rect">Client area of button.</param>
		/// <param name="state">State used to find button background and border colors.</param>
		/// <param name="g">Graphics context used for drawing.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DrawPressedBorder(Rectangle rect, HeaderRenderer state, Graphics g)
		{
			// Stage 1, the bottom inside edge
			g.DrawLine(state.SeparatorPen, rect.Left + 2, rect.Bottom - 2, rect.Right - 3, rect.Bottom - 2);
			// Right and Bottom are exclusive, so Right - 1 and Bottom - 1 are the last pixel
			// column and row. The two separator lines form a one-pixel stepped edge, with the
			// outer line one pixel longer at each end.
			g.DrawLine(state.SeparatorPen, rect.Left + 1, rect.Bottom - 1, rect.Right - 2, rect.Bottom - 1);

			// Stage 2, outside edge in the border color, shifted slightly
			using(new SmoothingScopes.GraphicsStateScope(g))
			{
				// The vertical border lines stop 2 pixels short of the top and 3 short of the
				// bottom, leaving room for the corner pixels drawn by the separator lines.
				g.DrawLine(RibbonTabRenderer.BorderPen, rect.Left, rect.Bottom - 3, rect.Left, rect.Top + 2);
				g.DrawLine(RibbonTabRenderer.BorderPen, rect.Right - 1, rect.Bottom - 3, rect.Right - 1, rect.Top + 2);
			}
		}

		/// <summary>
		/// Creates the paths and brushes for a button background.
		/// </summary>
		/// <param name="rect">Client area of button.</param>
		/// <param name="colorDark">Outer border color of button.</param>
		/// <param name="colorWhiteGradient">Start color of white shape.</param>
		/// <param name="colorWhiteBottomEdge">Bottom color of white shape.</param>
		/// <param name="state">Stores drawing resources for reuse.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void CreateTabGradient(Rectangle rect, Color colorDark, Color colorWhiteGradient,
										   Color colorWhiteBottomEdge, HeaderRenderer state)
		{
			GraphicsPath path = new GraphicsPath();
			GraphicsPath path2 = new GraphicsPath();

			// Outer segment starts at the right bottom corner
			path.AddLine(rect.Right - 2, rect.Bottom - 1, rect.Right - 2, rect.Bottom - 2);
			path.AddLine(rect.Right - 2, rect.Bottom - 2, rect.Left + 1, rect.Bottom - 2);
			// The one-pixel diagonal steps here and at the top left corner cut off the sharp
			// corners of the outline.
			path.AddLine(rect.Left + 1, rect.Bottom - 2, rect.Left, rect.Bottom - 4);
			path.AddLine(rect.Left, rect.Bottom - 4, rect.Left, rect.Top + 3);
			path.AddLine(rect.Left, rect.Top + 3, rect.Left + 1, rect.Top + 1);
			path.AddLine(rect.Left + 1, rect.Top + 1, rect.Right - 2, rect.Top + 1);
			path.AddLine(rect.Right - 2, rect.Top + 1, rect.Right - 2, rect.Top);

            // Widening by 2 and shifting left and up by 1 keeps the grown rectangle centred on the
            // button.
            RectangleF shiftDown = new RectangleF(rect.Left - 1, rect.Top - 1,
                                                  rect.Width + 2, rect.Height + 2);

			// The gradient rectangle is the button grown by one pixel on every side, so the path's
			// edge pixels fall inside the gradient's span. For example, rect (10,20,30,40) gives
			// (9,19,32,42). An angle of 0 runs the colors from left to right.
			state.GradientBrush = new LinearGradientBrush(shiftDown, colorDark, colorWhiteGradient, 0f);
            state.GradientBrush.Blend = RibbonTabRenderer.BorderGradientBlend;

			state.HeaderPath = path;

			// Shrink for the inner segment
			rect.X += 2;
			rect.Y += 2;
			rect.Width -= 2;
			rect.Height -= 3;

			path2.AddLine(rect.Right - 2, rect.Bottom - 1, rect.Right - 2, rect.Bottom - 2);
			path2.AddLine(rect.Right - 2, rect.Bottom - 2, rect.Left + 1, rect.Bottom - 2);
			path2.AddLine(rect.Left + 1, rect.Bottom - 2, rect.Left, rect.Bottom - 4);
			path2.AddLine(rect.Left, rect.Bottom - 4, rect.Left, rect.Top + 2);
			path2.AddLine(rect.Left, rect.Top + 2, rect.Left + 1, rect.Top + 1);
			path2.AddLine(rect.Left + 1, rect.Top + 1, rect.Right - 2, rect.Top + 1);
			path2.AddLine(rect.Right - 2, rect.Top + 1, rect.Right - 2, rect.Top);

            RectangleF shiftUp = new RectangleF((float)(rect.Left - 1), (float)(rect.Top - 1), (float)(rect.Width + 2), (float)(rect.Height + 2));
            // The accent starts at alpha 32 of the bottom edge color and fades to fully
            // transparent.
            state.AccentBrush = new LinearGradientBrush(shiftUp, Color.FromArgb(32, colorWhiteBottomEdge), Color.Transparent, 0f);
            state.AccentBrush.Blend = RibbonTabRenderer.FadeGradientBlend;

			state.OutlinePath = path2;
		}

		#endregion

		#region Split Top

		/// <summary>
		/// Draws the border of a flat button half.
		/// </summary>
		/// <param name="rect">Client area of button half.</param>
		/// <param name="state">State used to find button background and border colors.</param>
		/// <param name="g">Graphics context used for drawing.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DrawFlatBorder(Rectangle rect, HeaderRenderer state, Graphics g)
		{
			// Stage 1, the right inside edge
			g.DrawLine(state.SeparatorPen, rect.Right - 2, rect.Bottom - 3,
				rect.Right - 2, rect.Top + 2);
			// This outer line sits on the last pixel column and is one pixel longer at each end
			// than the inner line above it.
			g.DrawLine(state.SeparatorPen, rect.Right - 1, rect.Bottom - 2,
				rect.Right - 1, rect.Top + 1);

			// Stage 2, outside edge in the border color, shifted slightly
			using(new SmoothingScopes.GraphicsStateScope(g))
			{
				// The horizontal border lines are inset by 3 pixels at both ends so they meet the
				// rounded corners.
				g.DrawLine(RibbonTabRenderer.BorderPen, rect.Right - 3, rect.Bottom - 1,
					rect.Left + 3, rect.Bottom - 1);
				g.DrawLine(RibbonTabRenderer.BorderPen, rect.Right - 3, rect.Top,
					rect.Left + 3, rect.Top);
			}
		}

		/// <summary>
		/// Creates the paths and brushes for a checked button.
		/// </summary>
		/// <param name="rect">Client area of button.</param>
		/// <param name="colorDark">Outer border color of button.</param>
		/// <param name="colorWhiteGradient">Start color of white shape.</param>
		/// <param name="colorWhiteBottomEdge">Bottom color of white shape.</param>
		/// <param name="state">Stores drawing resources for reuse.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void CreateCheckedGradient(Rectangle rect, Color colorDark, Color colorWhiteGradient,
										   Color colorWhiteBottomEdge, HeaderRenderer state)
		{
			GraphicsPath path = new GraphicsPath();
			GraphicsPath path2 = new GraphicsPath();

			path.AddLine(rect.Left + 1, rect.Bottom - 1, rect.Left + 1, rect.Bottom - 2);
			path.AddLine(rect.Left + 2, rect.Bottom - 2, rect.Right - 2, rect.Bottom - 2);
			path.AddLine(rect.Right - 2, rect.Bottom - 2, rect.Right - 1, rect.Bottom - 4);
			path.AddLine(rect.Right - 1, rect.Bottom - 4, rect.Right - 1, rect.Top + 3);
			path.AddLine(rect.Right - 1, rect.Top + 3, rect.Right - 2, rect.Top + 1);
			path.AddLine(rect.Right - 2, rect.Top + 1, rect.Left + 1, rect.Top + 1);
			path.AddLine(rect.Left + 1, rect.Top + 1, rect.Left + 1, rect.Top);

            RectangleF shiftDown = new RectangleF(rect.Left - 1, rect.Top - 1,
                                                          rect.Width + 2, rect.Height + 2);

			// Here the angle is 180, so the gradient runs from right to left. The rounded corners
			// are also on the right, mirroring the tab outline.
			state.GradientBrush = new LinearGradientBrush(shiftDown, colorDark, colorWhiteGradient, 180);
			((LinearGradientBrush)state.GradientBrush).Blend = RibbonTabRenderer.BorderGradientBlend;

			state.HeaderPath = path;

			// Shrink for the inner segment
			rect.Y += 2;
			rect.Width -= 1;
			rect.Height -= 3;

			path2.AddLine(rect.Left + 1, rect.Bottom - 1, rect.Left + 1, rect.Bottom - 2);
			path2.AddLine(rect.Left + 2, rect.Bottom - 2, rect.Right - 3, rect.Bottom - 2);
			path2.AddLine(rect.Right - 3, rect.Bottom - 2, rect.Right - 1, rect.Bottom - 4);
			path2.AddLine(rect.Right - 1, rect.Bottom - 4, rect.Right - 1, rect.Top + 3);
			path2.AddLine(rect.Right - 1, rect.Top + 3, rect.Right - 2, rect.Top + 1);
			path2.AddLine(rect.Right - 2, rect.Top + 1, rect.Left + 1, rect.Top + 1);
			path2.AddLine(rect.Left + 1, rect.Top + 1, rect.Left + 1, rect.Top);

            RectangleF shiftUp = new RectangleF(rect.Left - 1, rect.Top - 1,
                                                rect.Width + 2, rect.Height + 2);

			state.AccentBrush = new LinearGradientBrush(shiftUp, Color.FromArgb(32, colorWhiteBottomEdge),
													  Color.Transparent, 180);
			((LinearGradientBrush)state.AccentBrush).Blend = RibbonTabRenderer.FadeGradientBlend;

			state.OutlinePath = path2;
		}
		#endregion

		#region Split Bottom

		/// <summary>
		/// Draws the left edge of a button half.
		/// </summary>
		/// <param name="rect">Client area of button half.</param>
		/// <param name="state">State used to find button background and border colors.</param>
		/// <param name="g">Graphics context used for drawing.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DrawLeftEdge(Rectangle rect, HeaderRenderer state, Graphics g)
		{
			// Stage 1, the left inside edge
			g.DrawLine(state.SeparatorPen, rect.Left + 1, rect.Bottom - 3, rect.Left + 1, rect.Top + 2);
			// This outer separator line sits on the first pixel column and extends one pixel
			// further at each end.
			g.DrawLine(state.SeparatorPen, rect.Left, rect.Bottom - 2, rect.Left, rect.Top + 1);

            // Stage 2, outside edge in the border color, shifted slightly
			using(new SmoothingScopes.GraphicsStateScope(g))
			{
				// The right end stops at Right - 4, one pixel further in than the left inset, to
				// match the asymmetric corners of the edge path.
				g.DrawLine(RibbonTabRenderer.BorderPen, rect.Left + 2, rect.Bottom - 1,
					rect.Right - 4, rect.Bottom - 1);
				g.DrawLine(RibbonTabRenderer.BorderPen, rect.Left + 2, rect.Top, rect.Right - 4, rect.Top);
			}
		}

		/// <summary>
		/// Creates the paths and brushes for a vertical button gradient.
		/// </summary>
		/// <param name="rect">Client area of button.</param>
		/// <param name="colorDark">Outer border color of button.</param>
		/// <param name="colorWhiteGradient">Start color of white shape.</param>
		/// <param name="colorWhiteBottomEdge">Bottom color of white shape.</param>
		/// <param name="state">Stores drawing resources for reuse.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void CreateEdgeGradient(Rectangle rect, Color colorDark, Color colorWhiteGradient,
										   Color colorWhiteBottomEdge, HeaderRenderer state)
		{
			GraphicsPath path = new GraphicsPath();
			GraphicsPath path2 = new GraphicsPath();

			path.AddLine(rect.Left, rect.Top + 1, rect.Left + 1, rect.Top + 1);
			path.AddLine(rect.Left + 1, rect.Top + 1, rect.Left + 1, rect.Bottom - 2);
			path.AddLine(rect.Left + 1, rect.Bottom - 2, rect.Left + 3, rect.Bottom - 1);
			path.AddLine(rect.Left + 3, rect.Bottom - 1, rect.Right - 4, rect.Bottom - 1);
			path.AddLine(rect.Right - 4, rect.Bottom - 1, rect.Right - 2, rect.Bottom - 3);
			path.AddLine(rect.Right - 2, rect.Bottom - 3, rect.Right - 2, rect.Top + 1);
			path.AddLine(rect.Right - 2, rect.Top + 1, rect.Right - 1, rect.Top + 1);

            RectangleF shiftDown = new RectangleF(rect.Left - 1, rect.Top - 1,
                                                          rect.Width + 2, rect.Height + 2);

            // Here the angle is 270, so the gradient runs vertically.
            state.GradientBrush = new LinearGradientBrush(shiftDown, colorDark, colorWhiteGradient, 270);
			((LinearGradientBrush)state.GradientBrush).Blend = RibbonTabRenderer.BorderGradientBlend;

			state.HeaderPath = path;

			// Shrink for the inner segment
			rect.X += 2;
			rect.Width -= 3;
			rect.Height -= 1;

			path2.AddLine(rect.Left, rect.Top + 1, rect.Left + 1, rect.Top + 1);
			path2.AddLine(rect.Left + 1, rect.Top + 1, rect.Left + 1, rect.Bottom - 3);
			path2.AddLine(rect.Left + 1, rect.Bottom - 3, rect.Left + 2, rect.Bottom - 1);
			path2.AddLine(rect.Left + 2, rect.Bottom - 1, rect.Right - 4, rect.Bottom - 1);
			path2.AddLine(rect.Right - 4, rect.Bottom - 1, rect.Right - 2, rect.Bottom - 3);
			path2.AddLine(rect.Right - 2, rect.Bottom - 3, rect.Right - 2, rect.Top + 1);
			path2.AddLine(rect.Right - 2, rect.Top + 1, rect.Right - 1, rect.Top + 1);

            RectangleF shiftUp = new RectangleF(rect.Left - 1, rect.Top - 1,
                                                rect.Width + 2, rect.Height + 2);

			state.AccentBrush = new LinearGradientBrush(shiftUp, Color.FromArgb(32, colorWhiteBottomEdge),
													  Color.Transparent, 270);
			((LinearGradientBrush)state.AccentBrush).Blend = RibbonTabRenderer.FadeGradientBlend;

			state.OutlinePath = path2;
		}
		#endregion

		#region Split Left

		/// <summary>
		/// Draws the top edge of a button.
		/// </summary>
		/// <param name="rect">Client area of button.</param>
		/// <param name="state">State used to find button background and border colors.</param>
		/// <param name="g">Graphics context used for drawing.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DrawTopEdge(Rectangle rect, HeaderRenderer state, Graphics g)
		{
			// Stage 1, the top inside edge
			g.DrawLine(state.SeparatorPen, rect.Left + 2, rect.Top + 1, rect.Right - 3, rect.Top + 1);
			g.DrawLine(state.SeparatorPen, rect.Left + 1, rect.Top, rect.Right - 2, rect.Top);

			// Stage 2, outside edge in the border color, shifted slightly
			using(new SmoothingScopes.GraphicsStateScope(g))
			{
				// These lines start at Top + 2, below the two separator rows, and stop at Bottom -
				// 4.
				g.DrawLine(RibbonTabRenderer.BorderPen, rect.Left, rect.Top + 2, rect.Left, rect.Bottom - 4);
				g.DrawLine(RibbonTabRenderer.BorderPen, rect.Right - 1, rect.Top + 2, rect.Right - 1, rect.Bottom - 4);
			}
		}
		#endregion

		#region ButtonBackground

		/// <summary>
		/// Paints the background and border of a ribbon item.
		/// </summary>
		/// <param name="controlState">State of the control requesting the rendering.</param>
		/// <param name="context">Paint context supplying the graphics.</param>
		/// <param name="rect">Client area of the item.</param>
		/// <param name="renderContext">Context used to look up the colors.</param>
		/// <param name="scheme">Color scheme providing the back colors.</param>
		/// <param name="orientation">Orientation the item is drawn at.</param>
		/// <param name="state">Cached drawing resources from the previous paint.</param>
		/// <returns>Cached drawing resources for the next paint.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual IDisposable PaintRibbonItem(RibbonDrawStates.ControlState controlState, PaintContexts.PaintContext context,
												 Rectangle rect, Styling4.RenderContext renderContext,
												 RibbonBackColors.RibbonColorScheme scheme,
												 TextDrawing.BarOrientation orientation, IDisposable state)
		{
			// Nothing is drawn for an empty or negative-sized rectangle, and the cached state goes
			// back to the caller unchanged.
			if ((rect.Width > 0) && (rect.Height > 0))
			{
				// Get the base colors to use to generate all the shades
				Color backFrom = scheme.GetRibbonBackColor1(renderContext);
				Color backTo = scheme.GetRibbonBackColor2(renderContext);

				bool definitionChanged = true;
				CheckboxRenderer odDef;

				// Reuse the cached definition where possible
				if ((state != null) && (state is CheckboxRenderer))
				{
					odDef = (CheckboxRenderer)state;
					// The cached definition is reused only when this check says the rectangle,
					// both back colors and the orientation still match what it was built for.
					definitionChanged = !odDef.MatchesRectColorsAndOrientation(rect, backFrom, backTo, orientation);
				}
				else
				{
					// A cache of any other type cannot be reused. It is disposed here so its
					// resources are not leaked when it is replaced.
					if (state != null)
						state.Dispose();

					odDef = new CheckboxRenderer(rect, backFrom, backTo, orientation);
					state = odDef;
				}

				// Regenerate the drawing resources
				if (definitionChanged)
				{
					// This releases the resources of the previous build, but the same object is
					// then filled again and returned as the cache.
					odDef.Dispose();

					switch(orientation)
					{
					case TextDrawing.BarOrientation.Top:
						TPDZyXIM57FpXoh8vTkp(this, rect, backTo, odDef);
						break;
					case TextDrawing.BarOrientation.Left:
						BuildHighlightPens(rect, backTo, odDef);
						break;
					case TextDrawing.BarOrientation.Right:
						BuildOutlinePens(rect, backTo, odDef);
						break;
					case TextDrawing.BarOrientation.Bottom:
						QQIDKnIMcSo7a2UoifrN(this, rect, backTo, odDef);
						break;
					}

					// These pens are rebuilt with every definition change, so they always track
					// the current backFrom and backTo. The alpha values run from 48 to 100 out of
					// 255, which keeps each line partly see-through over the fill.
					odDef.BorderPen = new Pen(backFrom);
					odDef.CheckPen = new Pen(Color.FromArgb(100, backTo));
					odDef.TickPen = new Pen(Color.FromArgb(75, backTo));
					odDef.HoverPen = new Pen(Color.FromArgb(48, backTo));
					odDef.DisabledPen = new Pen(Color.FromArgb(70, backTo));
					odDef.ShadowPen = new Pen(Color.FromArgb(100, backTo));
				}

				Graphics g = context.NJvqDdT5Co7();

				// The opaque white fill goes first so the gradient blends over a fixed base rather
				// than over whatever lies behind the item.
				g.FillRectangle(Brushes.White, odDef.Bounds);
				g.FillRectangle(odDef.GradientBrush, odDef.Bounds);

				using(new SmoothingScopes.GraphicsStateScope(context.NJvqDdT5Co7()))
				{
					g.DrawPath(odDef.BorderPen, odDef.CheckPath);
				}

				// Each orientation paints its edge lines after the fill and border path, so those
				// lines stay on top.
				switch(orientation)
				{
				case TextDrawing.BarOrientation.Top:
					PaintBorderLines(rect, odDef, g);
					break;
				case TextDrawing.BarOrientation.Bottom:
					O6F3ASUssl1(rect, odDef, context.NJvqDdT5Co7());
					break;
				case TextDrawing.BarOrientation.Left:
					PaintInnerLines(rect, odDef, g);
					break;
				case TextDrawing.BarOrientation.Right:
					AhFnrgIMnapUiWaEC9Lk(this, rect, odDef, context.NJvqDdT5Co7());
					break;
				}
			}

			// The caller owns the returned object and must pass it back on the next paint, because
			// that is the only way the pens, paths and brushes are reused. When a new cache was
			// created, the old one has already been disposed.
			return state;
		}
		#endregion
	}
}
