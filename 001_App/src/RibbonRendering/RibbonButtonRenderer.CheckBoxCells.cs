/*
 * Measures and positions the text, image and glyph of a ribbon check-box button inside a 3×3 grid
 * of cell sizes indexed [column, row]. PaintCheckBoxCell builds the text layout and calls
 * TryFitCellSize, which reserves width in the text's cell using MeasureColumnSpan and
 * GetColumnWidths. It then checks the summed row heights against the bounds and undoes its change
 * when they overflow. LayoutCheckBoxItems places each visible item whose sizes are already stored
 * in the layout state, with AlignRectangle consuming the bounds from one side so later items do
 * not overlap earlier ones. GetCheckBoxState maps the enabled, check, hot and pressed flags to a
 * visual-style check-box state.
 */
using System;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
namespace RibbonRendering {
    public partial class RibbonButtonRenderer : RibbonRendererBase {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void PaintCheckBoxCell(ILayoutContext context, Graphics graphics, LayoutState state, ColorTable colors, ElementStyle style, RibbonElementState element, Rectangle bounds, RightToLeft rightToLeft, int spacing, ref Size[,] cellSizes, bool wordWrap) {
            // Cleared first so every early return below leaves the text hidden; it becomes true
            // only after the text fits.
            state.TextVisible = false;
            string text = style.GetLongText();
            if (text == null) {
                return;
            }
            if (text.Length <= 0) {
                return;
            }
            // In single-line mode, three different substrings are all replaced with the same
            // replacement string before layout.
            if (GetTextDrawMode(colors, element) == DrawMode.SingleLine) {
                text = text.Replace(StringTable.GetString(14396), StringTable.GetString(19694));
                text = text.Replace(StringTable.GetString(28604), StringTable.GetString(19694));
                text = text.Replace(StringTable.GetString(219746), StringTable.GetString(19694));
            }
            // The column and row select the cell in cellSizes that this text occupies.
            int column = GetTextColumn(rightToLeft, GetTextAlignment(colors, element));
            int row = (int)colors.GetContentLongTextV(element);
            // Color and mode are stored before the fit test, so they remain set even when the text
            // is later rejected.
            state.TextColor = ColorMath.Resolve(GetTextColor(colors, element));
            state.TextMode = GetTextMode(colors, element);
            bool fontScaled = false;
            Font font = colors.GetContentLongTextFont(element);
            if (colors.GetPart() == ColorPart.ScaledText) {
                Font scaledFont = GetScaledFont(context, font);
                // Counts as scaled only when GetScaledFont returned a different Font object, not
                // merely an equal one.
                fontScaled = !ReferenceEquals(scaledFont, font);
                font = scaledFont;
            }
            state.TextLayout = TextLayoutBuilder.Build(graphics, rightToLeft, text, font, state.TextMode, GetTextBackColor(colors, element), colors.GetContentLongTextPrefix(element), state.TextColor, wordWrap, fontScaled);
            Size size = GetLayoutSize(state.TextLayout);
            // On failure the cell sizes are left unchanged and TextVisible stays false. Only the
            // size is recorded here; the location is assigned later by LayoutCheckBoxItems.
            if (!TryFitCellSize(column, row, cellSizes, bounds, spacing, state.TextMode, ref size)) {
                return;
            }
            state.TextBounds.Size = size;
            state.TextVisible = true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetAlignmentIndex(RightToLeft rightToLeft, ItemAlignment alignment) {
            // Returns a column index from 0 to 2. Near and Far swap under right-to-left, so Near
            // maps to 2 and Far to 0; any undefined enum value throws.
            switch (alignment) {
                case ItemAlignment.Near:
                    if (rightToLeft == RightToLeft.Yes) {
                        return 2;
                    }
                    return 0;
                case ItemAlignment.Center:
                    return 1;
                case ItemAlignment.Far:
                    if (rightToLeft != RightToLeft.Yes) {
                        return 2;
                    }
                    return 0;
            }
            throw new ArgumentOutOfRangeException(StringTable.GetString(219752));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int MeasureColumnSpan(Size[,] cellSizes, int column, int row, int spacing) {
            // Sums the three column widths of one row and adds spacing between occupied columns.
            int[] widths = GetColumnWidths(cellSizes, row);
            int total = widths[0] + widths[1] + widths[2];
            // Adds a gap for the item about to join an empty column when something already sits in
            // the row. Example: widths [10,0,20], spacing 4, column 1 gives 30+4, then +4 for the
            // gap between columns 0 and 2, totalling 38.
            if (total > 0 && column >= 0 && widths[column] == 0) {
                total += spacing;
            }
            if (widths[0] > 0 && widths[1] > 0) {
                total += spacing;
            }
            if (widths[1] > 0 && widths[2] > 0) {
                total += spacing;
            }
            // Columns 0 and 2 still need one gap between them when the middle column is empty.
            if (widths[0] > 0 && widths[1] == 0 && widths[2] > 0) {
                total += spacing;
            }
            return total;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetTotalRowHeight(Size[,] cellSizes) {
            int[] heights = GetRowHeights(cellSizes);
            return heights[0] + heights[1] + heights[2];
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int[] GetColumnWidths(Size[,] cellSizes, int row) {
            int[] widths = new int[3];
            for (int column = 0; column < 3; column++) {
                // A row of -1 means the widest cell of each column across all rows; otherwise only
                // the given row is read.
                if (row == -1) {
                    for (int index = 0; index < 3; index++) {
                        if (cellSizes[column, index].Width > widths[column]) {
                            widths[column] = cellSizes[column, index].Width;
                        }
                    }
                }
                else if (cellSizes[column, row].Width > widths[column]) {
                    widths[column] = cellSizes[column, row].Width;
                }
            }
            return widths;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int[] GetRowHeights(Size[,] cellSizes) {
            // Each row's height is the tallest cell in that row across all three columns.
            int[] heights = new int[3];
            for (int row = 0; row < 3; row++) {
                for (int column = 0; column < 3; column++) {
                    if (cellSizes[column, row].Height > heights[row]) {
                        heights[row] = cellSizes[column, row].Height;
                    }
                }
            }
            return heights;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool TryFitCellSize(int column, int row, Size[,] cellSizes, Rectangle bounds, int spacing, TextFitMode mode, ref Size size) {
            // Kept so the cell can be restored if the height check below fails.
            Size original = cellSizes[column, row];
            bool spaced = false;
            int required = size.Width;
            // An already-occupied cell needs a spacing gap before the new content.
            if (cellSizes[column, row].Width > 0) {
                required += spacing;
                spaced = true;
            }
            int available = bounds.Width - MeasureColumnSpan(cellSizes, column, row, spacing);
            if (available < required) {
                if (mode == TextFitMode.None) {
                    return false;
                }
                // Shrinking goes ahead when no spacing was added or the added spacing is positive.
                // Example: bounds 100, span 70, width 40, spacing 4, occupied cell: required 44
                // and available 30, so the width becomes 26 and the cell grows by 30.
                if (required != size.Width && (required <= size.Width || !spaced)) {
                    return false;
                }
                required = available;
                if (spaced) {
                    size.Width = required - spacing;
                }
                else {
                    size.Width = required;
                }
            }
            // The cell's width grows by the reserved amount, and its height grows to the taller of
            // the old and new content.
            cellSizes[column, row].Width += required;
            if (size.Height > cellSizes[column, row].Height) {
                cellSizes[column, row].Height = size.Height;
            }
            // Succeeds only if the grid's total height still fits; otherwise the cell is reset to
            // its saved size.
            if (GetTotalRowHeight(cellSizes) <= bounds.Height) {
                return true;
            }
            cellSizes[column, row] = original;
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DistributeExtraSpace(int extra, ref int[] sizes) {
            // A non-empty middle slot absorbs all of the extra space.
            if (sizes[1] > 0) {
                sizes[1] += extra;
                return;
            }
            // When slot 2 is empty, including when all slots are empty, slot 0 takes everything;
            // when only slot 0 is empty, slot 2 does.
            if (sizes[2] == 0) {
                sizes[0] += extra;
                return;
            }
            if (sizes[0] == 0) {
                sizes[2] += extra;
                return;
            }
            // Both outer slots are filled and the middle is empty, so the space is split. Example:
            // an extra of 5 gives slot 0 two and slot 2 three.
            int half = extra / 2;
            sizes[0] += half;
            sizes[2] += extra - half;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LayoutCheckBoxItems(LayoutState state, ColorTable colors, RibbonElementState element, RightToLeft rightToLeft, ItemAlignment horizontal, ItemAlignment vertical, int x, int y, int width, int height, int spacing) {
            Rectangle bounds = new Rectangle(x, y, width, height);
            ItemAlignment imageHorizontal = colors.GetContentImageH(element);
            ItemAlignment imageVertical = GetImageVerticalAlignment(colors, element);
            ItemAlignment glyphHorizontal = GetGlyphHorizontalAlignment(colors, element);
            ItemAlignment glyphVertical = GetGlyphVerticalAlignment(colors, element);
            ItemAlignment textHorizontal = colors.GetContentLongTextH(element);
            ItemAlignment textVertical = GetTextVerticalAlignment(colors, element);
            // Each item's working alignment starts as its own horizontal alignment and may be
            // switched to Near below.
            ItemAlignment imageLayout = imageHorizontal;
            ItemAlignment glyphLayout = glyphHorizontal;
            ItemAlignment textLayout = textHorizontal;
            // Several centered items in the same cell are treated as one group: the bounds are
            // narrowed to the group's centered width and the items are packed from the near edge.
            // Example: width 100 with an image of 16 and text of 40 at spacing 4 gives a group of
            // 60 and a margin of 20, so the bounds become X+20 with width 60.
            if (horizontal == ItemAlignment.Center) {
                int groupWidth = 0;
                int itemCount = 0;
                if (state.ImageVisible && imageHorizontal == horizontal && imageVertical == vertical) {
                    groupWidth += state.ImageBounds.Width;
                    itemCount++;
                }
                if (state.GlyphVisible && glyphHorizontal == horizontal && glyphVertical == vertical) {
                    groupWidth += state.GlyphBounds.Width;
                    itemCount++;
                }
                if (state.TextVisible && textHorizontal == horizontal && textVertical == vertical) {
                    groupWidth += state.TextBounds.Width;
                    itemCount++;
                }
                if (itemCount > 1) {
                    groupWidth += (itemCount - 1) * spacing;
                    int margin = (bounds.Width - groupWidth) / 2;
                    bounds.Width -= margin * 2;
                    bounds.X += margin;
                    textLayout = ItemAlignment.Near;
                    glyphLayout = ItemAlignment.Near;
                    imageLayout = ItemAlignment.Near;
                }
            }
            // Placement order is image, then glyph, then text; each call consumes part of the
            // shared bounds for the items after it.
            if (state.ImageVisible && imageHorizontal == horizontal && imageVertical == vertical) {
                state.ImageBounds.Location = AlignRectangle(rightToLeft, imageLayout, imageVertical, state.ImageBounds.Size, spacing, ref bounds);
            }
            if (state.GlyphVisible && glyphHorizontal == horizontal && glyphVertical == vertical) {
                state.GlyphBounds.Location = AlignRectangle(rightToLeft, glyphLayout, glyphVertical, state.GlyphBounds.Size, spacing, ref bounds);
            }
            if (state.TextVisible && textHorizontal == horizontal && textVertical == vertical) {
                state.TextBounds.Location = AlignRectangle(rightToLeft, textLayout, textVertical, state.TextBounds.Size, spacing, ref bounds);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Point AlignRectangle(RightToLeft rightToLeft, ItemAlignment horizontal, ItemAlignment vertical, Size size, int spacing, ref Rectangle bounds) {
            Point location = Point.Empty;
            // Under right-to-left, Near and Far are mirrored, so near-packed groups fill from the
            // right edge.
            if (rightToLeft == RightToLeft.Yes) {
                if (horizontal == ItemAlignment.Near) {
                    horizontal = ItemAlignment.Far;
                }
                else if (horizontal == ItemAlignment.Far) {
                    horizontal = ItemAlignment.Near;
                }
            }
            switch (horizontal) {
                // Far places the item against the right edge and removes its width plus spacing
                // from the bounds.
                case ItemAlignment.Far:
                    location.X = bounds.Right - size.Width;
                    bounds.Width -= size.Width + spacing;
                    break;
                case ItemAlignment.Center:
                    // Center does not consume any of the bounds, so a following item in the same
                    // bounds may overlap.
                    location.X = bounds.Left + (bounds.Width - size.Width) / 2;
                    break;
                case ItemAlignment.Near:
                    // Near places the item at the left edge, then moves the bounds' left edge past
                    // the item and its spacing.
                    location.X = bounds.Left;
                    bounds.X += size.Width + spacing;
                    bounds.Width -= size.Width + spacing;
                    break;
            }
            // Vertical placement uses the full bounds height, because the bounds are only narrowed
            // horizontally.
            switch (vertical) {
                case ItemAlignment.Near:
                    location.Y = bounds.Top;
                    break;
                case ItemAlignment.Center:
                    location.Y = bounds.Top + (bounds.Height - size.Height) / 2;
                    break;
                case ItemAlignment.Far:
                    location.Y = bounds.Bottom - size.Height;
                    break;
            }
            return location;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static CheckBoxState GetCheckBoxState(bool enabled, CheckState checkState, bool hot, bool pressed) {
            // Priority is disabled, then pressed, then hot, then normal; any check state other
            // than Checked or Indeterminate is treated as unchecked.
            switch (checkState) {
                case CheckState.Checked:
                    if (!enabled) {
                        return CheckBoxState.CheckedDisabled;
                    }
                    if (pressed) {
                        return CheckBoxState.CheckedPressed;
                    }
                    if (hot) {
                        return CheckBoxState.CheckedHot;
                    }
                    return CheckBoxState.CheckedNormal;
                case CheckState.Indeterminate:
                    if (!enabled) {
                        return CheckBoxState.MixedDisabled;
                    }
                    if (pressed) {
                        return CheckBoxState.MixedPressed;
                    }
                    if (hot) {
                        return CheckBoxState.MixedHot;
                    }
                    return CheckBoxState.MixedNormal;
            }
            if (!enabled) {
                return CheckBoxState.UncheckedDisabled;
            }
            if (pressed) {
                return CheckBoxState.UncheckedPressed;
            }
            if (hot) {
                return CheckBoxState.UncheckedHot;
            }
            return CheckBoxState.UncheckedNormal;
        }
    }
}
