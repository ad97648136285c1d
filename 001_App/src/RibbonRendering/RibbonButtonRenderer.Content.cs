/*
 * Lays out and paints the content of a ribbon button in two phases. LayoutContent measures the
 * image, text and check-box pieces into a 3×3 grid of cell sizes. It then fits columns and rows to
 * the padded bounds, places every cell, and returns a LayoutState holding the resulting flags and
 * rectangles. DrawContent takes that same object back and paints the image, short text, long text
 * and focus rectangle from it. The GetContent* accessors read single values from it, and the
 * tab-border methods map a segment kind to a border decision or spacing gap.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RibbonRendering
{
    public partial class RibbonButtonRenderer : RibbonRendererBase
    {
        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
		public override IDisposable LayoutContent(ILayoutContext context, Rectangle bounds, ColorTable colorTable, ElementStyle style, BorderSide side, bool isSelected, RibbonElementState elementState, bool isEnabled)
		{
			// Both context and colorTable are required; a null for either throws
			// ArgumentNullException with a parameter name looked up in StringTable.
			if (context == null)
			{
				throw new ArgumentNullException(StringTable.GetString(219538));
			}
			if (colorTable == null)
			{
				throw new ArgumentNullException(StringTable.GetString(219584));
			}
			// The unpadded box is kept here so that ApplyBorderSide at the end works on the full
			// bounds rather than the padded content area.
			Rectangle originalBounds = bounds;
			Padding padding = colorTable.GetContentPadding(elementState);
			// For left and right sides the box is turned so layout runs in a horizontal frame; a
			// 20×80 box is laid out as 80×20.
			bool vertical = side == BorderSide.Left || side == BorderSide.Right;
			if (vertical)
			{
				int swap = bounds.Width;
				bounds.Width = bounds.Height;
				bounds.Height = swap;
			}
			// Padding shrinks the box after the swap; with padding 4 left, 4 right, 2 top and 2
			// bottom, an 80×20 box at (0,0) becomes 72×16 at (4,2), since Horizontal and Vertical
			// are the summed sides.
			bounds.X += padding.Left;
			bounds.Y += padding.Top;
			bounds.Width -= padding.Horizontal;
			bounds.Height -= padding.Vertical;
			// The original box gets the same swap so it stays in the same frame as the padded one.
			if (vertical)
			{
				int swap = originalBounds.Width;
				originalBounds.Width = originalBounds.Height;
				originalBounds.Height = swap;
			}
			// Grid of measured cell sizes, three columns by three rows, filled in place by the
			// three measuring calls below through ref.
			Size[,] cellSizes = new Size[3, 3];
			LayoutState layoutState = new LayoutState(isSelected);
			int spacing = GetContentSpacing(colorTable, elementState);
			// Right-to-left is honoured only for horizontal sides; a turned layout always runs
			// left to right.
			RightToLeft rightToLeft = vertical ? RightToLeft.No : GetRightToLeft(context.GetControl());
			// Image, text and check-box pieces are each measured into cellSizes in turn, and all
			// of it must happen before the column and row sums below read the grid.
			LoadImageState(layoutState, colorTable, style, elementState, bounds, rightToLeft, ref cellSizes);
			DrawItemText(context, context.GetGraphics(), layoutState, colorTable, style, elementState, bounds, rightToLeft, spacing, ref cellSizes, isEnabled);
			PaintCheckBoxCell(context, (Graphics)GetContextGraphics(context), layoutState, colorTable, style, elementState, bounds, rightToLeft, spacing, ref cellSizes, isEnabled);
			int[] columnWidths = MeasureColumnWidths(cellSizes, -1);
			int[] rowHeights = MeasureRowHeights(cellSizes);
			int requiredWidth = MeasureColumnSpan(cellSizes, -1, -1, spacing);
			int requiredHeight = MeasureTotalHeight(cellSizes);
			// Spare width is handed out only when content fits; when the content is wider than the
			// box, columns keep their measured widths and nothing shrinks.
			if (requiredWidth < bounds.Width)
			{
				DistributeExtraSpace(bounds.Width - requiredWidth, ref columnWidths);
			}
			if (requiredHeight < bounds.Height)
			{
				// All spare height goes to the middle row, so the top and bottom rows keep their
				// measured height; with a box 40 high and content needing 30, the middle row grows
				// by 10.
				rowHeights[1] += bounds.Height - requiredHeight;
			}

			int firstLeft = bounds.Left;
			int secondLeft = firstLeft + columnWidths[0];
			// A gap follows the first column when it is non-empty and either the middle column is
			// non-empty or the middle is empty but the third is not. With widths 16, 0, 30,
			// spacing 3 and left 4, the second column starts at 23 and the third also at 23,
			// leaving one gap between the outer columns.
			if ((columnWidths[0] > 0 && columnWidths[1] > 0) || (columnWidths[0] > 0 && columnWidths[1] == 0 && columnWidths[2] > 0))
			{
				secondLeft += spacing;
			}
			int thirdLeft = secondLeft + columnWidths[1];
			// The second gap is added only when both the middle and third columns are non-empty;
			// with widths 16, 40, 10 and the same values the third column starts at 23+40+3 = 66.
			if (columnWidths[1] > 0 && columnWidths[2] > 0)
			{
				thirdLeft += spacing;
			}
			// Rows are stacked with no spacing between them.
			int firstTop = bounds.Top;
			int secondTop = firstTop + rowHeights[0];
			int thirdTop = secondTop + rowHeights[1];

			// Under right-to-left the first column aligns far and the last near, mirroring the
			// grid horizontally.
			CellAlignment leadingColumn = rightToLeft == RightToLeft.Yes ? CellAlignment.Far : CellAlignment.Near;
			CellAlignment middleColumn = CellAlignment.Center;
			CellAlignment trailingColumn = rightToLeft == RightToLeft.Yes ? CellAlignment.Near : CellAlignment.Far;
			// Each of the nine calls places one cell from its left, top, column width and row
			// height, with a horizontal alignment from the column and Near, Center or Far
			// vertically for the row.
			LayoutCheckBoxItems(layoutState, colorTable, elementState, rightToLeft, leadingColumn, CellAlignment.Near, firstLeft, firstTop, columnWidths[0], rowHeights[0], spacing);
			ArrangeCellItems(layoutState, colorTable, elementState, rightToLeft, leadingColumn, CellAlignment.Center, firstLeft, secondTop, columnWidths[0], rowHeights[1], spacing);
			ArrangeCellItems(layoutState, colorTable, elementState, rightToLeft, leadingColumn, CellAlignment.Far, firstLeft, thirdTop, columnWidths[0], rowHeights[2], spacing);
			LayoutCheckBoxItems(layoutState, colorTable, elementState, rightToLeft, middleColumn, CellAlignment.Near, secondLeft, firstTop, columnWidths[1], rowHeights[0], spacing);
			LayoutCheckBoxItems(layoutState, colorTable, elementState, rightToLeft, middleColumn, CellAlignment.Center, secondLeft, secondTop, columnWidths[1], rowHeights[1], spacing);
			LayoutCheckBoxItems(layoutState, colorTable, elementState, rightToLeft, middleColumn, CellAlignment.Far, secondLeft, thirdTop, columnWidths[1], rowHeights[2], spacing);
			LayoutCheckBoxItems(layoutState, colorTable, elementState, rightToLeft, trailingColumn, CellAlignment.Near, thirdLeft, firstTop, columnWidths[2], rowHeights[0], spacing);
			LayoutCheckBoxItems(layoutState, colorTable, elementState, rightToLeft, trailingColumn, CellAlignment.Center, thirdLeft, secondTop, columnWidths[2], rowHeights[1], spacing);
			ArrangeCellItems(layoutState, colorTable, elementState, rightToLeft, trailingColumn, CellAlignment.Far, thirdLeft, thirdTop, columnWidths[2], rowHeights[2], spacing);
			// The placed rectangles are adjusted for the border side against the unpadded bounds
			// only after every cell is positioned.
			ApplyBorderSide(layoutState, side, originalBounds);
			// The state is handed back as IDisposable; callers pass it to DrawContent and the
			// GetContent* accessors.
			return layoutState;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public override void DrawContent(GraphicsContext context, Rectangle bounds, ColorTable colorTable, 
			IDisposable layout, BorderSide side, bool isSelected, RibbonElementState elementState, bool isEnabled, bool isFocused)
		{
			if (context == null)
			{
				throw new ArgumentNullException(StringTable.GetString(219538));
			}
			if (colorTable == null)
			{
				throw new ArgumentNullException(StringTable.GetString(219584));
			}
			// The layout must be the object LayoutContent returned; any other IDisposable fails
			// the cast, and a null fails on the first property read.
			LayoutState layoutState = (LayoutState)layout;
			if (layoutState.ImageDisplayed)
			{
				// The image is painted first so both texts draw over it.
				RibbonRendererBase.DrawContentImage(context, layoutState.Image, layoutState.ImageSize, layoutState.ImageRectangle, side, colorTable.GetContentImageEffect(elementState), GetImageEffectColor(colorTable, elementState), GetImageEffectAmount(colorTable, elementState));
			}
			if (layoutState.ShortTextDisplayed)
			{
				// Painting of the short text is clipped to its stored clip area, and the finally
				// block disposes the clip even if painting throws.
				ClipScope shortTextClip = new ClipScope((Graphics)GetContextGraphics(context), layoutState.ShortTextClip);
				try
				{
					// The gradient spans the aligned rectangle derived from the text rectangle, so
					// the colour run can differ from the text's own box.
					Rectangle colorRectangle = context.AlignRectangle(colorTable.GetContentShortTextColorAlign(elementState), layoutState.ShortTextRectangle);
					Color color1 = GetShortTextColor1(colorTable, elementState);
					GradientStyle gradientStyle = GetShortTextGradientStyle(colorTable, elementState);
					using (Brush brush = CreateGradientBrush(colorRectangle, color1, colorTable.GetContentShortTextColor2(elementState), gradientStyle, GetShortTextColorAngle(colorTable, elementState), side))
					{
						// When the first paint reports false, the block's font is replaced with
						// the state's alternate font and the text is drawn once more.
						if (!PaintText(context.GetGraphics(), brush, layoutState.ShortTextRectangle, ((Control)GetContextControl(context)).RightToLeft, layoutState.TextFormat, isEnabled, elementState, layoutState.ShortTextBlock))
						{
							layoutState.ShortTextBlock.Font = colorTable.GetContentShortTextNewFont(elementState);
							TextPainter.DrawText(context.GetGraphics(), brush, layoutState.ShortTextRectangle, GetRightToLeft((Control)GetContextControl(context)), layoutState.TextFormat, isEnabled, elementState, layoutState.ShortTextBlock);
						}
					}
					// A second pass runs only when an image is available: the same text is painted
					// again with an image brush over the gradient-filled text.
					Image image = colorTable.GetContentShortTextImage(elementState);
					BackgroundImageSettings imageSettings = GetShortTextImageSettings(colorTable, elementState);
					if (IsImageAvailable(image))
					{
						Rectangle imageRectangle = AlignContentRectangle(context, colorTable.GetContentShortTextImageAlign(elementState), layoutState.ShortTextRectangle);
						using (Brush imageBrush = CreateImageBrush(imageRectangle, image, imageSettings))
						{
							if (!PaintText(context.GetGraphics(), imageBrush, layoutState.ShortTextRectangle, context.GetControl().RightToLeft, layoutState.TextFormat, isEnabled, elementState, layoutState.ShortTextBlock))
							{
								layoutState.ShortTextBlock.Font = colorTable.GetContentShortTextNewFont(elementState);
								TextPainter.DrawText((Graphics)GetContextGraphics(context), imageBrush, layoutState.ShortTextRectangle, ((Control)GetContextControl(context)).RightToLeft, layoutState.TextFormat, isEnabled, elementState, layoutState.ShortTextBlock);
							}
						}
					}
				}
				finally
				{
					if (shortTextClip != null)
					{
						DisposeClip(shortTextClip);
					}
				}
			}
			// Long text follows the same order as short text: clip, gradient pass with a font
			// retry, then an optional image-brush pass.
			if (layoutState.LongTextDisplayed)
			{
				using (new ClipScope(context.GetGraphics(), layoutState.LongTextClip))
				{
					Rectangle colorRectangle = context.AlignRectangle(GetLongTextColorAlign(colorTable, elementState), layoutState.LongTextRectangle);
					Color color1 = colorTable.GetContentLongTextColor1(elementState);
					GradientStyle gradientStyle = GetLongTextGradientStyle(colorTable, elementState);
					using (Brush brush = CreateGradientBrush(colorRectangle, color1, colorTable.GetContentLongTextColor2(elementState), gradientStyle, colorTable.GetContentLongTextColorAngle(elementState), side))
					{
						if (!PaintText((Graphics)GetContextGraphics(context), brush, layoutState.LongTextRectangle, context.GetControl().RightToLeft, layoutState.TextFormat, isEnabled, elementState, layoutState.LongTextBlock))
						{
							SetTextBlockFont(layoutState.LongTextBlock, GetLongTextNewFont(colorTable, elementState));
							PaintText(context.GetGraphics(), brush, layoutState.LongTextRectangle, context.GetControl().RightToLeft, layoutState.TextFormat, isEnabled, elementState, layoutState.LongTextBlock);
						}
					}
					Image image = (Image)GetLongTextImage(colorTable, elementState);
					BackgroundImageSettings imageSettings = GetLongTextImageSettings(colorTable, elementState);
					if (IsImageAvailable(image))
					{
						Rectangle imageRectangle = context.AlignRectangle(GetLongTextImageAlign(colorTable, elementState), layoutState.LongTextRectangle);
						using (Brush imageBrush = (Brush)CreateLongTextImageBrush(imageRectangle, image, imageSettings))
						{
							if (!TextPainter.DrawText(context.GetGraphics(), imageBrush, layoutState.LongTextRectangle, ((Control)GetContextControl(context)).RightToLeft, layoutState.TextFormat, isEnabled, elementState, layoutState.LongTextBlock))
							{
								layoutState.LongTextBlock.Font = colorTable.GetContentLongTextNewFont(elementState);
								TextPainter.DrawText(context.GetGraphics(), imageBrush, layoutState.LongTextRectangle, GetRightToLeft((Control)GetContextControl(context)), layoutState.TextFormat, isEnabled, elementState, layoutState.LongTextBlock);
							}
						}
					}
				}
			}
			// The focus rectangle is drawn only when the element has focus and the colour table's
			// focus mode for this state is Focused; shrinking by one pixel puts a 100×30 box at
			// (0,0) at (1,1) with size 98×28.
			if (isFocused && GetFocusDrawMode(colorTable, elementState) == DrawMode.Focused)
			{
				bounds.Inflate(-1, -1);
				ControlPaint.DrawFocusRectangle(context.GetGraphics(), bounds);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool GetContentImageDisplayed(IDisposable layout)
		{
			// A null layout reads as not displayed; a non-null one must be a LayoutState or the
			// cast throws.
			if (layout != null)
			{
				LayoutState layoutState = (LayoutState)layout;
				return layoutState.ImageDisplayed;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Rectangle GetContentImageRectangle(IDisposable layout)
		{
			// With no layout the rectangle is Rectangle.Empty.
			if (layout != null)
			{
				LayoutState layoutState = (LayoutState)layout;
				return layoutState.ImageRectangle;
			}
			return Rectangle.Empty;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool GetContentShortTextDisplayed(IDisposable layout)
		{
			if (layout != null)
			{
				LayoutState layoutState = (LayoutState)layout;
				return layoutState.ShortTextDisplayed;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Rectangle GetContentShortTextRectangle(IDisposable layout)
		{
			if (layout != null)
			{
				LayoutState layoutState = (LayoutState)layout;
				return layoutState.ShortTextRectangle;
			}
			return Rectangle.Empty;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool GetContentLongTextDisplayed(IDisposable layout)
		{
			if (layout != null)
			{
				LayoutState layoutState = (LayoutState)layout;
				return layoutState.LongTextDisplayed;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Rectangle GetContentLongTextRectangle(IDisposable layout)
		{
			if (layout != null)
			{
				LayoutState layoutState = (LayoutState)layout;
				return layoutState.LongTextRectangle;
			}
			return Rectangle.Empty;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool GetTabBorderLeftDrawing(SegmentKind segment)
		{
			// The left border is drawn for every segment kind except Eighteenth.
			if (segment == SegmentKind.Eighteenth)
			{
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int GetTabBorderSpacingGap(SegmentKind segment)
		{
			// Several kinds share a gap value: None and TwentyFirst use the edge gap, Third and
			// TwentySecond the third, Twelfth and Thirteenth the twelfth, Fifteenth and Sixteenth
			// the fifteenth.
			switch (segment)
			{
				case SegmentKind.None:
				case SegmentKind.TwentyFirst:
					return SpacingGapEdge;
				case SegmentKind.First:
					return SpacingGapFirst;
				case SegmentKind.Second:
					return SpacingGapSecond;
				case SegmentKind.Third:
				case SegmentKind.TwentySecond:
					return SpacingGapThird;
				case SegmentKind.Fourth:
					return SpacingGapFourth;
				case SegmentKind.Fifth:
					return SpacingGapFifth;
				case SegmentKind.Sixth:
					return SpacingGapSixth;
				case SegmentKind.Seventh:
					return SpacingGapSeventh;
				case SegmentKind.Eighth:
					return SpacingGapEighth;
				case SegmentKind.Ninth:
					return SpacingGapNinth;
				case SegmentKind.Tenth:
					return SpacingGapTenth;
				case SegmentKind.Eleventh:
					return SpacingGapEleventh;
				case SegmentKind.Twelfth:
				case SegmentKind.Thirteenth:
					return SpacingGapTwelfth;
				case SegmentKind.Fifteenth:
				case SegmentKind.Sixteenth:
					return SpacingGapFifteenth;
				case SegmentKind.Fourteenth:
					return SpacingGapFourteenth;
				case SegmentKind.Seventeenth:
					// Seventeenth gets twice the fifteenth gap, so a gap of 3 gives 6.
					return SpacingGapFifteenth * 2;
				case SegmentKind.Eighteenth:
					return SpacingGapEighteenth;
				case SegmentKind.Nineteenth:
					return SpacingGapNineteenth;
				case SegmentKind.Twentieth:
					return SpacingGapTwentieth;
				default:
					// Any kind not listed gets a gap of 1.
					return 1;
			}
		}
	}
}
