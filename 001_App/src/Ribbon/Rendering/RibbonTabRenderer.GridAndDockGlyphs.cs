/*
 * Draws the small ribbon, grid-cell and drag-and-drop glyphs for this renderer. The ribbon glyphs
 * are the context arrow, the overflow chevrons and the group separator. They are built from
 * single-pixel lines placed at fixed offsets from the top-left of the bounds, and their colors
 * come from the ribbon color table. The grid glyphs are the sort, row-header and error glyphs,
 * drawn as bitmaps at one horizontal edge of the bounds. Each grid method returns the rectangle
 * left over, so a caller can chain them to lay out a cell. The docking methods only pick one of
 * two helpers, depending on whether the dock position is Flood.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ContentHandle = ContentStyles2.ContentHandle;
using ContextChecks = Utilities.ContextChecks;
using ControlState = RibbonDrawStates.ControlState;
using DockPosition = Drawing2.DockPosition;
using GridRowGlyphKind = RowHeaderGlyphs.GridRowGlyphKind;
using IDragDropPalette = DragDrop.IDragDropPalette;
using PaintContext = PaintContexts.PaintContext;
using RegionFlags = Ui.Regions.RegionFlags;
using RenderContext = Styling4.RenderContext;
using RendererBase = ElementRenderers.RendererBase;
using RibbonColorTable = RibbonColorTables.RibbonColorTable;

namespace Ribbon.Rendering
{
	public partial class RibbonTabRenderer : RendererBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DrawRibbonContextArrow(ControlState controlState, PaintContext paint, Rectangle bounds, RibbonColorTable colors, RenderContext renderState)
		{
			if (paint == null)
			{
				throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
			}
			if (colors == null)
			{
				throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(253038));
			}
			Color dark = colors.GetRibbonQATButtonDark(renderState);
			Color light = colors.GetRibbonQATButtonLight(renderState);
			// The disabled adjustment runs after both colors are read, so it applies to whatever
			// color the table returned for this state.
			if (renderState == RenderContext.Disabled)
			{
				dark = ControlPaint.LightLight(dark);
				light = ContextChecks.nC3IPfGptkp(light);
			}
			using (Pen darkPen = new Pen(dark))
			{
				using (Pen lightPen = new Pen(light))
				{
					// In the Application state the two top rules run from Left-1 to Left+5, two
					// pixels wider than the Left to Left+4 span used otherwise. The light rule
					// sits one row under the dark rule in both cases.
					if (controlState == ControlState.Application)
					{
						paint.NJvqDdT5Co7().DrawLine(darkPen, bounds.Left - 1, bounds.Top, bounds.Left + 5, bounds.Top);
						paint.NJvqDdT5Co7().DrawLine(lightPen, bounds.Left - 1, bounds.Top + 1, bounds.Left + 5, bounds.Top + 1);
					}
					else
					{
						paint.NJvqDdT5Co7().DrawLine(darkPen, bounds.Left, bounds.Top, bounds.Left + 4, bounds.Top);
						paint.NJvqDdT5Co7().DrawLine(lightPen, bounds.Left, bounds.Top + 1, bounds.Left + 4, bounds.Top + 1);
					}
					// These rows draw a small downward arrow starting three rows below the top
					// rules. The dark rows narrow from five pixels to a one-pixel stem at Left+2.
					// The two light diagonals meet at (Left+2, Top+6), under the arrow's point.
					paint.NJvqDdT5Co7().DrawLine(darkPen, bounds.Left, bounds.Top + 3, bounds.Left + 4, bounds.Top + 3);
					paint.NJvqDdT5Co7().DrawLine(darkPen, bounds.Left + 1, bounds.Top + 4, bounds.Left + 3, bounds.Top + 4);
					paint.NJvqDdT5Co7().DrawLine(darkPen, bounds.Left + 2, bounds.Top + 4, bounds.Left + 2, bounds.Top + 5);
					paint.NJvqDdT5Co7().DrawLine(lightPen, bounds.Left, bounds.Top + 4, bounds.Left + 2, bounds.Top + 6);
					paint.NJvqDdT5Co7().DrawLine(lightPen, bounds.Left + 2, bounds.Top + 6, bounds.Left + 4, bounds.Top + 4);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DrawRibbonOverflow(ControlState controlState, PaintContext paint, Rectangle bounds, RibbonColorTable colors, RenderContext renderState)
		{
			if (paint == null)
			{
				throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
			}
			if (colors == null)
			{
				throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(253038));
			}
			Color dark = colors.GetRibbonQATButtonDark(renderState);
			Color light = colors.GetRibbonQATButtonLight(renderState);
			// In the Application state each light stroke is drawn in the dark color, so the
			// chevrons come out in one color. This happens before the disabled adjustment, which
			// then works on the substituted color.
			if (controlState == ControlState.Application)
			{
				light = dark;
			}
			if (renderState == RenderContext.Disabled)
			{
				dark = ControlPaint.LightLight(dark);
				light = ContextChecks.nC3IPfGptkp(light);
			}
			using (Pen darkPen = new Pen(dark))
			{
				using (Pen lightPen = new Pen(light))
				{
					// Draws the first chevron, made of dark strokes with light edges on their
					// upper-left and lower-left. The same eight-stroke pattern is repeated four
					// pixels to the right to form the second chevron.
					paint.NJvqDdT5Co7().DrawLine(darkPen, bounds.Left, bounds.Top + 1, bounds.Left, bounds.Top + 3);
					paint.NJvqDdT5Co7().DrawLine(darkPen, bounds.Left + 1, bounds.Top + 2, bounds.Left, bounds.Top + 3);
					paint.NJvqDdT5Co7().DrawLine(lightPen, bounds.Left, bounds.Top, bounds.Left + 2, bounds.Top + 2);
					paint.NJvqDdT5Co7().DrawLine(lightPen, bounds.Left + 1, bounds.Top + 3, bounds.Left, bounds.Top + 4);
					paint.NJvqDdT5Co7().DrawLine(darkPen, bounds.Left + 4, bounds.Top + 1, bounds.Left + 4, bounds.Top + 3);
					paint.NJvqDdT5Co7().DrawLine(darkPen, bounds.Left + 5, bounds.Top + 2, bounds.Left + 4, bounds.Top + 3);
					paint.NJvqDdT5Co7().DrawLine(lightPen, bounds.Left + 4, bounds.Top, bounds.Left + 6, bounds.Top + 2);
					paint.NJvqDdT5Co7().DrawLine(lightPen, bounds.Left + 5, bounds.Top + 3, bounds.Left + 4, bounds.Top + 4);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DrawRibbonGroupSeparator(ControlState controlState, PaintContext paint, Rectangle bounds, RibbonColorTable colors, RenderContext renderState)
		{
			if (paint == null)
			{
				throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
			}
			if (colors == null)
			{
				throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(253038));
			}
			// Centers a two-pixel-wide separator within the bounds. For example, X=10 and Width=8
			// give 10 + 6/2 = 13. A width below 2 gives X itself, because C# integer division
			// truncates toward zero.
			int position = bounds.X + (bounds.Width - 2) / 2;
			Color backColor = colors.GetRibbonBackground(renderState);
			Color faceColor = colors.GetRibbonTabFace(renderState);
			if (controlState == ControlState.Application)
			{
				// Both gradients run vertically (90 degrees) from a partly transparent start
				// color, with alpha 72 for the back and 128 for the face. Each rectangle is
				// stretched one pixel past the bounds so the ends of the strip fall inside it.
				using (LinearGradientBrush backBrush = new LinearGradientBrush(new RectangleF((float)bounds.X, (float)(bounds.Y - 1), (float)bounds.Width, (float)(bounds.Height + 2)), Color.FromArgb(72, backColor), backColor, 90f))
				{
					using (LinearGradientBrush faceBrush = new LinearGradientBrush(new RectangleF((float)(bounds.X - 1), (float)(bounds.Y - 1), (float)(bounds.Width + 2), (float)(bounds.Height + 2)), Color.FromArgb(128, faceColor), faceColor, 90f))
					{
						// Both shapes put the full color at the middle of the gradient, so the
						// separator fades out toward its top and bottom.
						backBrush.SetBlendTriangularShape(0.5f);
						faceBrush.SetSigmaBellShape(0.5f);
						using (Pen backPen = new Pen(backBrush))
						{
							// Fills a three-pixel face strip and then draws the back line over its
							// middle column, so the back line stays visible.
							paint.NJvqDdT5Co7().FillRectangle(faceBrush, position, bounds.Top, 3, bounds.Height);
							paint.NJvqDdT5Co7().DrawLine(backPen, position + 1, bounds.Top, position + 1, bounds.Bottom - 1);
						}
					}
				}
			}
			else
			{
				using (Pen backPen = new Pen(backColor))
				{
					using (Pen facePen = new Pen(faceColor))
					{
						// Without the Application state, the separator is two plain one-pixel
						// lines side by side. They are inset two pixels from the top and three
						// from the bottom.
						paint.NJvqDdT5Co7().DrawLine(facePen, position, bounds.Top + 2, position, bounds.Bottom - 3);
						paint.NJvqDdT5Co7().DrawLine(backPen, position + 1, bounds.Top + 2, position + 1, bounds.Bottom - 3);
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Rectangle DrawGridSortGlyph(PaintContext paint, SortOrder sortOrder, Rectangle bounds, ContentHandle content, RenderContext renderState, bool rightToLeft)
		{
			// Index 0 is used for Ascending only. Any other SortOrder value, None included, uses
			// index 1.
			Image image = SmallIconImages.Images[sortOrder == SortOrder.Ascending ? 0 : 1];
			// The glyph is drawn only if it is strictly smaller than the bounds in both
			// dimensions. Otherwise the bounds come back unchanged and nothing is drawn.
			if (image.Width >= bounds.Width || image.Height >= bounds.Height)
			{
				return bounds;
			}
			int y = bounds.Top + (bounds.Height - image.Height) / 2;
			// The sort glyph sits on the trailing edge. For example, with bounds X=0, Width=100,
			// Height=20 and a 16x16 image, it is drawn at x=84, y=Top+2.
			int x = rightToLeft ? bounds.X : (bounds.Right - image.Width);
			Color textColor = content.GetContentShortTextColor1(renderState);
			using (ImageAttributes attributes = new ImageAttributes())
			{
				ColorMap colorMap = new ColorMap();
				colorMap.OldColor = Color.Black;
				// Black pixels of the bitmap are replaced with a color computed from the content's
				// text color and Color.Transparent, with weights 0.75 and 0.25.
				colorMap.NewColor = ContextChecks.epiIPLP7CNn(textColor, 0.75f, Color.Transparent, 0.25f);
				attributes.SetRemapTable(new ColorMap[]
				{
					colorMap
				}, ColorAdjustType.Bitmap);
				paint.NJvqDdT5Co7().DrawImage(image, new Rectangle(x, y, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
			}
			// Removes the glyph's width from the side it used. In the example above, left to right
			// gives X=0, Width=84, and right to left gives X=16, Width=84.
			bounds.Width -= image.Width;
			if (rightToLeft)
			{
				bounds.X += image.Width;
			}
			return bounds;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Rectangle DrawGridRowGlyph(PaintContext paint, GridRowGlyphKind glyphKind, Rectangle bounds, ContentHandle content, RenderContext renderState, bool rightToLeft)
		{
			Image image = null;
			// Left-to-right images use indices 0 to 3 and right-to-left images use 4 to 7. A kind
			// not listed here leaves the image null, and the bounds are returned unchanged.
			switch (glyphKind)
			{
			case GridRowGlyphKind.Current:
				image = LargeIconImages.Images[rightToLeft ? 4 : 0];
				break;
			case GridRowGlyphKind.CheckedMouseOver:
				image = LargeIconImages.Images[rightToLeft ? 5 : 1];
				break;
			case GridRowGlyphKind.MouseOver:
				image = LargeIconImages.Images[rightToLeft ? 6 : 2];
				break;
			case GridRowGlyphKind.Pushed:
				image = LargeIconImages.Images[rightToLeft ? 7 : 3];
				break;
			}
			if (image == null || image.Width >= bounds.Width || image.Height >= bounds.Height)
			{
				return bounds;
			}
			int y = bounds.Top + (bounds.Height - image.Height) / 2;
			// Unlike the sort and error glyphs, the row glyph sits on the leading edge. That is
			// the left edge for left to right, so the remaining bounds move right past it.
			int x = rightToLeft ? (bounds.Right - image.Width) : bounds.Left;
			Color textColor = content.GetContentShortTextColor1(renderState);
			using (ImageAttributes attributes = new ImageAttributes())
			{
				ColorMap colorMap = new ColorMap();
				colorMap.OldColor = Color.Black;
				colorMap.NewColor = ContextChecks.epiIPLP7CNn(textColor, 0.75f, Color.Transparent, 0.25f);
				attributes.SetRemapTable(new ColorMap[]
				{
					colorMap
				}, ColorAdjustType.Bitmap);
				paint.NJvqDdT5Co7().DrawImage(image, new Rectangle(x, y, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
			}
			bounds.Width -= image.Width;
			if (!rightToLeft)
			{
				bounds.X += image.Width;
			}
			return bounds;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Rectangle DrawGridErrorGlyph(PaintContext paint, Rectangle bounds, RenderContext renderState, bool rightToLeft)
		{
			Image image = ErrorGlyphImages.Images[0];
			if (image.Width >= bounds.Width || image.Height >= bounds.Height)
			{
				return bounds;
			}
			int y = bounds.Top + (bounds.Height - image.Height) / 2;
			int x = rightToLeft ? bounds.Left : (bounds.Right - image.Width);
			// Disabled glyphs are drawn with ControlPaint.DrawImageDisabled on an empty background
			// color.
			if (renderState != RenderContext.Disabled)
			{
				paint.NJvqDdT5Co7().DrawImage(image, x, y);
			}
			else
			{
				ControlPaint.DrawImageDisabled(paint.NJvqDdT5Co7(), image, x, y, Color.Empty);
			}
			// The space is trimmed on the same trailing side as the sort glyph, so the two methods
			// shrink the bounds in the same direction.
			bounds.Width -= image.Width;
			if (rightToLeft)
			{
				bounds.X += image.Width;
			}
			return bounds;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DrawDragDropSolidGlyph(PaintContext paint, Rectangle bounds, IDragDropPalette palette)
		{
			using (SolidBrush brush = new SolidBrush(palette.GetDragDropSolidBack()))
			{
				paint.NJvqDdT5Co7().FillRectangle(brush, bounds);
			}
			// The border is drawn after the fill so that it stays on top.
			using (Pen pen = new Pen(palette.GetDragDropSolidBorder()))
			{
				paint.NJvqDdT5Co7().DrawRectangle(pen, bounds);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void MeasureDragDropDockingGlyph(RegionFlags regions, IDragDropPalette palette, DockPosition position)
		{
			// Every position other than Flood goes through one helper, and Flood goes through the
			// other.
			if (position != DockPosition.Flood)
			{
				DrawAutoHideGlyphs(regions, palette);
			}
			else
			{
				DrawAutoHideTabGlyphs(regions, palette);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DrawDragDropDockingGlyph(PaintContext paint, RegionFlags regions, IDragDropPalette palette, DockPosition position)
		{
			// Uses the same Flood split as the measuring method above, but passes the paint
			// context on to the drawing helper.
			if (position != DockPosition.Flood)
			{
				WQrrLA3WiNB(paint, regions, palette);
			}
			else
			{
				PaintDockGuides(paint, regions, palette);
			}
		}
	}
}
