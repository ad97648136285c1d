/*
 * Measures an element's short and long text and places each into a 3×3 grid of size cells, indexed
 * [column, row], inside the given bounds. Horizontal alignment picks the column (mirrored for
 * right-to-left) and vertical alignment picks the row. TryFitCellSize adds an item's width and gap
 * to its cell and trims it to the free width or rejects it when the grid would overflow.
 * LayoutGridCells later positions the items that fit inside one grid cell. The layout flags
 * MirrorX, MirrorY and SwapAxes record whether the image, short text and long text fit, and
 * placement only runs for flagged items.
 */
namespace Ribbon.Rendering
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class RibbonTabRenderer : ElementRenderers.RendererBase
    {

        /// <summary>
        /// Clears MirrorY first, so every early return leaves the short text marked as not placed.
        /// MirrorY is set only once TryFitCellSize has reserved room in the cells grid, and
        /// SecondBounds then holds the possibly trimmed size.
        /// </summary>
        private static void LayoutShortText(LayoutContexts.LayoutContext context, Graphics graphics, ContentLayout layout, ContentStyles2.ContentHandle content, ImageProviders.ElementStyle element, Styling4.RenderContext renderContext, Rectangle bounds, RightToLeft rightToLeft, int spacing, ref Size[,] cells, bool textFlag)
        {
            layout.MirrorY = false;
            string text = element.GetShortText();
            if (text == null || text.Length <= 0)
            {
                return;
            }
            // In single-line mode, each of three resource strings in the text is replaced with one
            // other resource string before the text is measured.
            if (content.GetContentShortTextMultiLine(renderContext) == Chrome.BackDrawMode.SingleLine)
            {
                text = text.Replace(
                    Resources2.ResourceStrings.GetString2(47092),
                    Resources2.ResourceStrings.GetString2(52476));
                text = text.Replace(
                    Resources2.ResourceStrings.GetString2(61380),
                    Resources2.ResourceStrings.GetString2(52476));
                text = text.Replace(
                    Resources2.ResourceStrings.GetString2(253094),
                    Resources2.ResourceStrings.GetString2(52476));
            }
            // The column index (0 to 2) follows the horizontal alignment with right-to-left
            // applied. The row is the vertical alignment enum value used directly as an index, so
            // it must lie in 0 to 2.
            int column = GetTextAlignmentFlag(rightToLeft, content.GetContentShortTextH(renderContext));
            int row = (int)content.GetContentShortTextV(renderContext);
            layout.TextHint = Utilities.ContextChecks.ToTextRenderingHint(content.GetContentShortTextHint(renderContext));
            layout.ContentPen = content.GetContentShortTextTrim(renderContext);
            bool fontChanged = false;
            Font font = content.GetContentShortTextFont(renderContext);
            // For the auto-fit content kind, the font is swapped for one fitted to the layout
            // context's height.
            if (content.GetContentLayout() == ContentModel2.ContentKind.AutoFitText)
            {
                Font fittedFont = FitFontToHeight(context, font);
                // A reference comparison is used, so fontChanged is true only when FitFontToHeight
                // returned a different Font object. That flag is passed on to CreateTextLayout.
                fontChanged = !ReferenceEquals(fittedFont, font);
                font = fittedFont;
            }
            layout.ContentDrawer = CaptionTextPainting.TextPainter.CreateTextLayout(
                graphics, rightToLeft, text, font, layout.ContentPen,
                content.GetContentShortTextMultiLineH(renderContext),
                content.GetContentShortTextPrefix(renderContext),
                layout.TextHint, textFlag, fontChanged);
            Size size = GetLayoutSize(layout.ContentDrawer);
            // A failed fit leaves MirrorY false, and this text is then skipped by LayoutGridCells.
            if (!TryFitCellSize(column, row, cells, bounds, spacing, layout.ContentPen, ref size))
            {
                return;
            }
            layout.SecondBounds.Size = size;
            layout.MirrorY = true;
        }

        /// <summary>
        /// Works like LayoutShortText but uses the long-text settings. Its results go into
        /// TargetTextHint, ContentBrush, BorderDrawer and TargetBounds, and the SwapAxes flag marks
        /// it as placed.
        /// </summary>
        private static void LayoutLongText(LayoutContexts.LayoutContext context, Graphics graphics, ContentLayout layout, ContentStyles2.ContentHandle content, ImageProviders.ElementStyle element, Styling4.RenderContext renderContext, Rectangle bounds, RightToLeft rightToLeft, int spacing, ref Size[,] cells, bool textFlag)
        {
            layout.SwapAxes = false;
            string text = element.GetLongText();
            if (text == null || text.Length <= 0)
            {
                return;
            }
            if (content.GetContentLongTextMultiLine(renderContext) == Chrome.BackDrawMode.SingleLine)
            {
                text = text.Replace(
                    Resources2.ResourceStrings.GetString2(47092),
                    Resources2.ResourceStrings.GetString2(52476));
                text = text.Replace(
                    Resources2.ResourceStrings.GetString2(61380),
                    Resources2.ResourceStrings.GetString2(52476));
                text = text.Replace(
                    Resources2.ResourceStrings.GetString2(253094),
                    Resources2.ResourceStrings.GetString2(52476));
            }
            int column = GetTextAlignmentFlag(rightToLeft, content.GetContentLongTextH(renderContext));
            int row = (int)content.GetContentLongTextV(renderContext);
            layout.TargetTextHint = Utilities.ContextChecks.ToTextRenderingHint(content.GetContentLongTextHint(renderContext));
            layout.ContentBrush = content.GetContentLongTextTrim(renderContext);
            bool fontChanged = false;
            Font font = content.GetContentLongTextFont(renderContext);
            if (content.GetContentLayout() == ContentModel2.ContentKind.AutoFitText)
            {
                Font fittedFont = FitFontToHeight(context, font);
                fontChanged = !ReferenceEquals(fittedFont, font);
                font = fittedFont;
            }
            layout.BorderDrawer = CaptionTextPainting.TextPainter.CreateTextLayout(
                graphics, rightToLeft, text, font, layout.ContentBrush,
                content.GetContentLongTextMultiLineH(renderContext),
                content.GetContentLongTextPrefix(renderContext),
                layout.TargetTextHint, textFlag, fontChanged);
            Size size = GetLayoutSize(layout.BorderDrawer);
            // The short text runs earlier and may already have added width to the same cells, so
            // the long text only gets the space that is left.
            if (!TryFitCellSize(column, row, cells, bounds, spacing, layout.ContentBrush, ref size))
            {
                return;
            }
            layout.TargetBounds.Size = size;
            layout.SwapAxes = true;
        }

        /// <summary>
        /// Maps an alignment to a grid column: Near gives 0, Center gives 1 and Far gives 2. With
        /// RightToLeft.Yes, Near and Far swap, so Near gives 2. Any other value throws.
        /// </summary>
        private static int GetTextAlignmentFlag(RightToLeft rightToLeft, Layout2.ShortTextResult alignment)
        {
            switch (alignment)
            {
                case Layout2.ShortTextResult.Near:
                    return rightToLeft == RightToLeft.Yes ? 2 : 0;
                case Layout2.ShortTextResult.Center:
                    return 1;
                case Layout2.ShortTextResult.Far:
                    return rightToLeft == RightToLeft.Yes ? 0 : 2;
                default:
                    throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(253100));
            }
        }

        /// <summary>
        /// Returns the width already used in a row, counting the content plus the gaps between
        /// filled columns. When the target column is empty, it also counts the gap the new item
        /// will need. Example: widths [20, 0, 30], spacing 4, column 1: 50 + 4 for the empty target
        /// + 4 for the left/right pair = 58.
        /// </summary>
        private static int ComputeSpanPadding(Size[,] cells, int column, int row, int spacing)
        {
            int[] widths = GetMaxColumnWidths(cells, row);
            int total = widths[0] + widths[1] + widths[2];
            // A column of -1 skips this gap. A total of 0 means the new item is alone and needs no
            // gap.
            if (total > 0 && column >= 0 && widths[column] == 0)
            {
                total += spacing;
            }
            if (widths[0] > 0 && widths[1] > 0)
            {
                total += spacing;
            }
            if (widths[1] > 0 && widths[2] > 0)
            {
                total += spacing;
            }
            // The left and right columns are both filled around an empty centre, so one gap
            // separates them.
            if (widths[0] > 0 && widths[1] == 0 && widths[2] > 0)
            {
                total += spacing;
            }
            return total;
        }

        /// <summary>
        /// Adds up the tallest cell of each of the three rows. TryFitCellSize compares this sum
        /// with the bounds height.
        /// </summary>
        private static int GetTotalHeight(Size[,] cells)
        {
            int[] heights = GetMaxRowHeights(cells);
            return heights[0] + heights[1] + heights[2];
        }

        /// <summary>
        /// With row -1, each column's width is its widest cell over all three rows. Otherwise only
        /// the given row is read.
        /// </summary>
        private static int[] GetMaxColumnWidths(Size[,] cells, int row)
        {
            int[] widths = new int[3];
            for (int column = 0; column < 3; column++)
            {
                if (row == -1)
                {
                    for (int index = 0; index < 3; index++)
                    {
                        if (cells[column, index].Width > widths[column])
                        {
                            widths[column] = cells[column, index].Width;
                        }
                    }
                }
                else if (cells[column, row].Width > widths[column])
                {
                    widths[column] = cells[column, row].Width;
                }
            }
            return widths;
        }

        private static int[] GetMaxRowHeights(Size[,] cells)
        {
            int[] heights = new int[3];
            for (int row = 0; row < 3; row++)
            {
                for (int column = 0; column < 3; column++)
                {
                    if (cells[column, row].Height <= heights[row])
                    {
                        continue;
                    }
                    heights[row] = cells[column, row].Height;
                }
            }
            return heights;
        }

        /// <summary>
        /// Reserves room for an item of the given size in cell [column, row]. The cell's width
        /// grows by the item's width, plus spacing if the cell was already filled, and its height
        /// becomes the larger of the two. If the width doesn't fit and trimming is allowed,
        /// size.Width is cut to the remaining space. The method returns false without changing the
        /// cell if the width can't be trimmed or the grid grows taller than bounds.
        /// </summary>
        private static bool TryFitCellSize(int column, int row, Size[,] cells, Rectangle bounds, int spacing, TextTrimming.TrimResult trim, ref Size size)
        {
            Size original = cells[column, row];
            bool occupied = false;
            int width = size.Width;
            // A filled cell stacks the new item beside the existing one, so one gap is added to
            // the width needed.
            if (cells[column, row].Width > 0)
            {
                width += spacing;
                occupied = true;
            }
            // The used width includes this cell's current width, so the space left is what remains
            // for the new item.
            int used = ComputeSpanPadding(cells, column, row, spacing);
            int available = bounds.Width - used;
            if (available < width)
            {
                // Text whose trimming is None can't be shortened, so a width that is too wide
                // rejects it.
                if (trim == TextTrimming.TrimResult.None)
                {
                    return false;
                }
                // When a spacing was added and it made the width smaller than the measured width,
                // the item is rejected rather than clamped.
                if (width != size.Width && (width < size.Width || !occupied))
                {
                    return false;
                }
                // Example: bounds width 100, spacing 4, row widths [30, 0, 0], item width 80 in
                // column 1. Used is 34 and available is 66 < 80, so the item is trimmed to 66 and
                // the row totals 30 + 4 + 66 = 100.
                width = available;
                size.Width = occupied ? width - spacing : width;
            }
            cells[column, row].Width += width;
            if (size.Height > cells[column, row].Height)
            {
                cells[column, row].Height = size.Height;
            }
            // The height check runs after the width change. On failure the whole cell is restored
            // from the saved copy, so neither width nor height keeps the rejected item.
            if (GetTotalHeight(cells) > bounds.Height)
            {
                cells[column, row] = original;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gives spare width to one column. A filled centre column takes it all. If only one outer
        /// column is filled, that column takes it, and when every column is empty the left one
        /// does. Otherwise the left and right columns split it, with the odd unit going right:
        /// extra 7 gives 3 left and 4 right.
        /// </summary>
        private static void DistributeExtraSpace(int extra, ref int[] widths)
        {
            if (widths[1] > 0)
            {
                widths[1] += extra;
                return;
            }
            if (widths[2] == 0)
            {
                widths[0] += extra;
                return;
            }
            if (widths[0] == 0)
            {
                widths[2] += extra;
                return;
            }
            int half = extra / 2;
            widths[0] += half;
            widths[2] += extra - half;
        }

        /// <summary>
        /// Places every item that was fitted and whose own horizontal and vertical alignment match
        /// this cell. The image, short text and long text are placed in that order, and the same
        /// cell rectangle is passed to GetGlyphLocation by reference each time.
        /// </summary>
        private static void LayoutGridCells(ContentLayout layout, ContentStyles2.ContentHandle content, Styling4.RenderContext renderContext, RightToLeft rightToLeft, Layout2.ShortTextResult horizontal, Layout2.ShortTextResult vertical, int x, int y, int width, int height, int spacing)
        {
            Rectangle cell = new Rectangle(x, y, width, height);
            Layout2.ShortTextResult imageH = content.GetContentImageH(renderContext);
            Layout2.ShortTextResult imageV = content.GetContentImageV(renderContext);
            Layout2.ShortTextResult shortH = content.GetContentShortTextH(renderContext);
            Layout2.ShortTextResult shortV = content.GetContentShortTextV(renderContext);
            Layout2.ShortTextResult longH = content.GetContentLongTextH(renderContext);
            Layout2.ShortTextResult longV = content.GetContentLongTextV(renderContext);
            Layout2.ShortTextResult imageAlignment = imageH;
            Layout2.ShortTextResult shortAlignment = shortH;
            Layout2.ShortTextResult longAlignment = longH;
            // Only a centre column groups its items, so that together they sit in the middle of
            // the cell.
            if (horizontal == Layout2.ShortTextResult.Center)
            {
                int totalWidth = 0;
                int count = 0;
                if (layout.MirrorX && imageH == horizontal && imageV == vertical)
                {
                    totalWidth += layout.FirstBounds.Width;
                    count++;
                }
                if (layout.MirrorY && shortH == horizontal && shortV == vertical)
                {
                    totalWidth += layout.SecondBounds.Width;
                    count++;
                }
                if (layout.SwapAxes && longH == horizontal && longV == vertical)
                {
                    totalWidth += layout.TargetBounds.Width;
                    count++;
                }
                // With two or more items, the cell shrinks evenly from both sides to the group's
                // width. Example: width 100, image 16, short text 40, spacing 4 gives a total of
                // 60, an offset of 20, X + 20 and width 60.
                if (count > 1)
                {
                    totalWidth += (count - 1) * spacing;
                    int offset = (cell.Width - totalWidth) / 2;
                    cell.Width -= offset * 2;
                    cell.X += offset;
                    // Inside the narrowed cell, items are aligned Near so they pack side by side
                    // and aren't each centred on their own.
                    longAlignment = Layout2.ShortTextResult.Near;
                    shortAlignment = Layout2.ShortTextResult.Near;
                    imageAlignment = Layout2.ShortTextResult.Near;
                }
            }
            // Only an item with its fitted flag set gets a new location. Any other item keeps the
            // bounds it had.
            if (layout.MirrorX && imageH == horizontal && imageV == vertical)
            {
                layout.FirstBounds.Location = GetGlyphLocation(rightToLeft, imageAlignment, imageV, layout.FirstBounds.Size, spacing, ref cell);
            }
            if (layout.MirrorY && shortH == horizontal && shortV == vertical)
            {
                layout.SecondBounds.Location = GetGlyphLocation(rightToLeft, shortAlignment, shortV, layout.SecondBounds.Size, spacing, ref cell);
            }
            if (layout.SwapAxes && longH == horizontal && longV == vertical)
            {
                layout.TargetBounds.Location = GetGlyphLocation(rightToLeft, longAlignment, longV, layout.TargetBounds.Size, spacing, ref cell);
            }
        }
    }
}
