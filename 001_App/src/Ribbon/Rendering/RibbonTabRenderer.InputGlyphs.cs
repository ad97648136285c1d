/*
 * Draws the small ribbon and input-control glyphs: a drop-down button image, numeric up and down
 * arrows, an input drop-down arrow, the group dialog-launcher corner mark and the ribbon drop
 * arrow. Each method checks its required arguments, picks colours from a content handle, colour
 * table or renderer for the given render context, then paints onto the Graphics of the paint
 * context. The arrow glyphs are drawn pixel by pixel with one-pixel pens, a solid body in one
 * colour and diagonal edges in a second. The launcher and ribbon drop arrow switch to a 45-degree
 * gradient when the control state is Pushed.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Ribbon.Rendering
{
	public partial class RibbonTabRenderer : ElementRenderers.RendererBase
	{
		/// <summary>
		/// Draws nothing when the renderer has no image for this render context; renderContext and
		/// orientation are passed through without checks.
		/// </summary>
		public override void DrawDropDownButton(PaintContexts.PaintContext paintContext, Rectangle bounds, PaletteInterfaces.BaseRenderer renderer, Styling4.RenderContext renderContext, TextDrawing.BarOrientation orientation)
		{
			Image image = null;
			if (paintContext == null)
			{
				throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
			}
			if (renderer == null)
			{
				throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252932));
			}
			image = renderer.GetDropDownButtonImage(renderContext);
			if (image != null)
			{
				ElementRenderers.RendererBase.DrawImageEnable(paintContext, image, Color.Empty, bounds, orientation, ImageEffects.ImageEffectKind.Even, Color.Empty, Color.Empty);
			}
		}

		public override void DrawInputControlNumericUpGlyph(PaintContexts.PaintContext paintContext, Rectangle bounds, ContentStyles2.ContentHandle content, Styling4.RenderContext renderContext)
		{
			if (paintContext == null)
			{
				throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
			}
			if (content == null)
			{
				throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(253006));
			}
			Color contentShortTextColor = content.GetContentShortTextColor1(renderContext);
			Color contentShortTextColor2 = content.GetContentShortTextColor2(renderContext);
			// Centres a 5-by-4 pixel glyph in bounds; for Left=10, Right=20, Top=0, Bottom=9 this
			// gives num=13 and num2=3, so the glyph covers x 13 to 17 and y 3 to 6. Integer
			// division puts odd spare pixels to the right and bottom, and bounds narrower than 4
			// or shorter than 3 move the origin before Left or Top.
			int num = bounds.Left + (bounds.Right - bounds.Left - 4) / 2;
			int num2 = bounds.Top + (bounds.Bottom - bounds.Top - 3) / 2;
			// Both pens are one pixel wide and are disposed by the using blocks after drawing.
			using (Pen pen = new Pen(contentShortTextColor))
			{
				using (Pen pen2 = new Pen(contentShortTextColor2))
				{
					Graphics graphics = paintContext.GetGraphics();
					// The first pen fills an upward triangle, with a 5-pixel base on the bottom
					// row, 3 pixels above it and a centre column. The second pen then draws the
					// two slanted edges down from the apex at (num+2, num2).
					graphics.DrawLine(pen, num, num2 + 3, num + 4, num2 + 3);
					graphics.DrawLine(pen, num + 1, num2 + 2, num + 3, num2 + 2);
					graphics.DrawLine(pen, num + 2, num2 + 2, num + 2, num2 + 1);
					graphics.DrawLine(pen2, num + 2, num2, num + 4, num2 + 2);
					graphics.DrawLine(pen2, num + 2, num2, num, num2 + 2);
				}
			}
		}

		public override void DrawInputControlNumericDownGlyph(PaintContexts.PaintContext paintContext, Rectangle bounds, ContentStyles2.ContentHandle content, Styling4.RenderContext renderContext)
		{
			if (paintContext == null)
			{
				throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
			}
			if (content == null)
			{
				throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(253006));
			}
			Color contentShortTextColor = content.GetContentShortTextColor1(renderContext);
			Color contentShortTextColor2 = content.GetContentShortTextColor2(renderContext);
			int num = bounds.Left + (bounds.Right - bounds.Left - 4) / 2;
			int num2 = bounds.Top + (bounds.Bottom - bounds.Top - 3) / 2;
			using (Pen pen = new Pen(contentShortTextColor))
			{
				using (Pen pen2 = new Pen(contentShortTextColor2))
				{
					Graphics graphics = paintContext.GetGraphics();
					// Same layout as the up glyph flipped: a 5-pixel top row, 3 pixels below it
					// and a centre column. The second pen's edges meet at the tip (num+2, num2+3).
					graphics.DrawLine(pen, num, num2, num + 4, num2);
					graphics.DrawLine(pen, num + 1, num2 + 1, num + 3, num2 + 1);
					graphics.DrawLine(pen, num + 2, num2 + 2, num + 2, num2 + 1);
					graphics.DrawLine(pen2, num, num2 + 1, num + 2, num2 + 3);
					graphics.DrawLine(pen2, num + 2, num2 + 3, num + 4, num2 + 1);
				}
			}
		}

		/// <summary>
		/// Uses the same centring and pixel pattern as the numeric down glyph.
		/// </summary>
		public override void DrawInputControlDropDownGlyph(PaintContexts.PaintContext paintContext, Rectangle bounds, ContentStyles2.ContentHandle content, Styling4.RenderContext renderContext)
		{
			if (paintContext == null)
			{
				throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
			}
			if (content == null)
			{
				throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(253006));
			}
			Color contentShortTextColor = content.GetContentShortTextColor1(renderContext);
			Color contentShortTextColor2 = content.GetContentShortTextColor2(renderContext);
			int num = bounds.Left + (bounds.Right - bounds.Left - 4) / 2;
			int num2 = bounds.Top + (bounds.Bottom - bounds.Top - 3) / 2;
			using (Pen pen = new Pen(contentShortTextColor))
			{
				using (Pen pen2 = new Pen(contentShortTextColor2))
				{
					Graphics graphics = paintContext.GetGraphics();
					graphics.DrawLine(pen, num, num2, num + 4, num2);
					graphics.DrawLine(pen, num + 1, num2 + 1, num + 3, num2 + 1);
					graphics.DrawLine(pen, num + 2, num2 + 2, num + 2, num2 + 1);
					graphics.DrawLine(pen2, num, num2 + 1, num + 2, num2 + 3);
					graphics.DrawLine(pen2, num + 2, num2 + 3, num + 4, num2 + 1);
				}
			}
		}

		public override void DrawRibbonDialogBoxLauncher(RibbonDrawStates.ControlState state, PaintContexts.PaintContext paintContext, Rectangle bounds, RibbonColorTables.RibbonColorTable colorTable, Styling4.RenderContext renderContext)
		{
			if (paintContext == null)
			{
				throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
			}
			if (colorTable == null)
			{
				throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(253038));
			}
			Graphics graphics = paintContext.GetGraphics();
			// The pushed look returns early, so the two-colour normal look below is only drawn for
			// other states.
			if (state == RibbonDrawStates.ControlState.Pushed)
			{
				// The gradient rectangle is one pixel larger than bounds on every side, so the
				// light-to-dark blend spans edge pixels. A pen built from the brush colours each
				// line by where it lies in the blend.
				using (LinearGradientBrush linearGradientBrush = new LinearGradientBrush(new RectangleF((float)(bounds.X - 1), (float)(bounds.Y - 1), (float)(bounds.Width + 2), (float)(bounds.Height + 2)), colorTable.GetRibbonGroupDialogLight(renderContext), colorTable.GetRibbonGroupDialogDark(renderContext), 45f))
				{
					using (Pen pen = new Pen(linearGradientBrush))
					{
						// Two lines form the top-left corner bracket, 6 pixels each way. The rest
						// form the bottom-right arrow mark pointing down and right.
						graphics.DrawLine(pen, bounds.Left, bounds.Top + 5, bounds.Left, bounds.Top);
						graphics.DrawLine(pen, bounds.Left, bounds.Top, bounds.Left + 5, bounds.Top);
						graphics.DrawLine(pen, bounds.Right - 5, bounds.Bottom - 2, bounds.Right - 2, bounds.Bottom - 2);
						graphics.DrawLine(pen, bounds.Right - 4, bounds.Bottom - 3, bounds.Right - 3, bounds.Bottom - 3);
						graphics.DrawLine(pen, bounds.Right - 2, bounds.Bottom - 2, bounds.Right - 2, bounds.Bottom - 5);
						graphics.DrawLine(pen, bounds.Right - 3, bounds.Bottom - 3, bounds.Right - 3, bounds.Bottom - 4);
						graphics.DrawLine(pen, bounds.Right - 5, bounds.Bottom - 5, bounds.Right - 3, bounds.Bottom - 3);
					}
				}
				return;
			}
			using (Pen pen2 = new Pen(colorTable.GetRibbonGroupDialogDark(renderContext)))
			{
				using (Pen pen = new Pen(colorTable.GetRibbonGroupDialogLight(renderContext)))
				{
					// The dark bracket sits on the outer edge, and a light bracket one pixel
					// inside it gives a raised edge.
					graphics.DrawLine(pen2, bounds.Left, bounds.Top + 5, bounds.Left, bounds.Top);
					graphics.DrawLine(pen2, bounds.Left, bounds.Top, bounds.Left + 5, bounds.Top);
					graphics.DrawLine(pen, bounds.Left + 1, bounds.Top + 5, bounds.Left + 1, bounds.Top + 1);
					graphics.DrawLine(pen, bounds.Left + 1, bounds.Top + 1, bounds.Left + 5, bounds.Top + 1);
					// Light lines on the right and bottom edges come first. The dark arrow lines
					// are drawn after them and cover any light pixels they cross.
					graphics.DrawLine(pen, bounds.Right - 1, bounds.Bottom - 5, bounds.Right - 1, bounds.Bottom - 1);
					graphics.DrawLine(pen, bounds.Right - 1, bounds.Bottom - 1, bounds.Right - 4, bounds.Bottom - 1);
					graphics.DrawLine(pen, bounds.Right - 1, bounds.Bottom - 1, bounds.Right - 4, bounds.Bottom - 5);
					graphics.DrawLine(pen2, bounds.Right - 5, bounds.Bottom - 2, bounds.Right - 2, bounds.Bottom - 2);
					graphics.DrawLine(pen2, bounds.Right - 4, bounds.Bottom - 3, bounds.Right - 3, bounds.Bottom - 3);
					graphics.DrawLine(pen2, bounds.Right - 2, bounds.Bottom - 2, bounds.Right - 2, bounds.Bottom - 5);
					graphics.DrawLine(pen2, bounds.Right - 3, bounds.Bottom - 3, bounds.Right - 3, bounds.Bottom - 4);
					graphics.DrawLine(pen2, bounds.Right - 5, bounds.Bottom - 5, bounds.Right - 3, bounds.Bottom - 3);
				}
			}
		}

		public override void DrawRibbonDropArrow(RibbonDrawStates.ControlState state, PaintContexts.PaintContext paintContext, Rectangle bounds, RibbonColorTables.RibbonColorTable colorTable, Styling4.RenderContext renderContext)
		{
			if (paintContext == null)
			{
				throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
			}
			if (colorTable == null)
			{
				throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(253038));
			}
			Color dark;
			Color light;
			// A Disabled render context swaps both colours for the table's disabled pair.
			// Otherwise the drop-arrow pair is used.
			if (renderContext == Styling4.RenderContext.Disabled)
			{
				dark = colorTable.GetRibbonDisabledDark(renderContext);
			}
			else
			{
				dark = colorTable.GetRibbonDropArrowDark(renderContext);
			}
			light = ((renderContext == Styling4.RenderContext.Disabled) ? colorTable.GetRibbonDisabledLight(renderContext) : colorTable.GetRibbonDropArrowLight(renderContext));
			Graphics graphics = paintContext.GetGraphics();
			if (state == RibbonDrawStates.ControlState.Pushed)
			{
				// The pushed arrow is one filled triangle from (Left-1, Top-1) through (Left+2,
				// Top+3) to (Left+5, Top). The inflated gradient rectangle reaches the corner
				// point outside bounds.
				using (LinearGradientBrush linearGradientBrush = new LinearGradientBrush(new RectangleF((float)(bounds.X - 1), (float)(bounds.Y - 1), (float)(bounds.Width + 2), (float)(bounds.Height + 2)), light, dark, 45f))
				{
					graphics.FillPolygon(linearGradientBrush, new Point[]
					{
						new Point(bounds.Left - 1, bounds.Top - 1),
						new Point(bounds.Left + 2, bounds.Top + 3),
						new Point(bounds.Left + 5, bounds.Top)
					});
				}
				return;
			}
			using (Pen pen2 = new Pen(dark))
			{
				using (Pen pen = new Pen(light))
				{
					// Unlike the input glyphs, this arrow is not centred. It is anchored at the
					// top-left of bounds, with the dark body filled first and the light slanted
					// edges drawn over it.
					graphics.DrawLine(pen2, bounds.Left, bounds.Top, bounds.Left + 4, bounds.Top);
					graphics.DrawLine(pen2, bounds.Left + 1, bounds.Top + 1, bounds.Left + 3, bounds.Top + 1);
					graphics.DrawLine(pen2, bounds.Left + 2, bounds.Top + 1, bounds.Left + 2, bounds.Top + 2);
					graphics.DrawLine(pen, bounds.Left, bounds.Top + 1, bounds.Left + 2, bounds.Top + 3);
					graphics.DrawLine(pen, bounds.Left + 2, bounds.Top + 3, bounds.Left + 4, bounds.Top + 1);
				}
			}
		}
	}
}
