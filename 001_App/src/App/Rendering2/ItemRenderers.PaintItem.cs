/*
 * Paints one cell of a custom item list control in one of two layouts, chosen by the owner's view
 * value. A view value of zero gives a row layout: a state-dependent background, a highlight on the
 * sorted column, column separators, per-column text or rating stars, and a focus rectangle. Any
 * other view value gives a thumbnail tile: a background, rounded selection frames, the image, a
 * hover tint, and a centered caption. PaintThumbnail places a thumbnail inside padded bounds. The
 * many small static helpers cast loosely typed arguments to Graphics, ItemListView or ColorScheme
 * and forward to a single property or drawing call.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using MetadataProperties;
using SchemeColorTables;

namespace App.Rendering2
{
    public static partial class ItemRenderers
    {
        /// <summary>
        /// Renders items either as thumbnails with a caption or, in details view, as rows of columns.
        /// </summary>
        public partial class ItemListRenderer : ItemListView.ItemRendererBase
        {
            /// <summary>
            /// Renders an item.
            /// </summary>
            /// <param name="graphics">The <see cref="Graphics"/> object to draw to.</param>
            /// <param name="item">The item that is rendered.</param>
            /// <param name="state">The state of the item.</param>
            /// <param name="bounds">A <see cref="Rectangle"/> containing the bounds to draw the item at.</param>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override void PaintItem(Graphics graphics, CellData item, RenderFlags state, Rectangle bounds)
            {
                // The owner is read once, and every later lookup goes through it, so all colors,
                // fonts and flags come from the same control during this paint.
                ItemListView owner = GetOwner();
                // GetColorScheme returns owner.Colors, so reads from scheme and reads from
                // owner.Colors come from the same object.
                ColorScheme scheme = (ColorScheme)GetColorScheme(owner);
                bool selected = (state & RenderFlags.Selected) != 0;
                bool disabled = (state & RenderFlags.Disabled) != 0;

                // A view value of zero takes the row layout and returns early; any other value
                // falls through to the thumbnail layout below.
                if ((int)GetView(owner) == 0)
                {
                    // Odd indexes count as alternate rows, for example index 3 gives 3 % 2 == 1,
                    // and they get the alternate back and fore colors.
                    bool alternate = item.Index % 2 == 1;
                    List<ItemListView.ListItem> columns = ((ItemListView.ItemsProvider)GetColumns(owner)).GetDisplayedColumns();

                    // Background precedence is disabled, then focused and selected, then unfocused
                    // and selected, then plain. Only the plain case gets the alternate color and
                    // the sort-column highlight.
                    if (disabled)
                    {
                        using (Brush brush = new LinearGradientBrush(bounds, scheme.DisabledBackColor, GetDisabledColor2(owner.Colors), LinearGradientMode.Vertical))
                            FillRect(graphics, brush, bounds);
                    }
                    else if (IsFocused(owner) && selected)
                    {
                        using (Brush brush = new LinearGradientBrush(bounds, GetSelectedColor1(owner.Colors), owner.Colors.SelectedColor2, LinearGradientMode.Vertical))
                            FillRect(graphics, brush, bounds);
                    }
                    else if (!IsFocused(owner) && selected)
                    {
                        using (Brush brush = new LinearGradientBrush(bounds, owner.Colors.UnFocusedColor1, GetUnFocusedColor2(owner.Colors), LinearGradientMode.Vertical))
                            graphics.FillRectangle(brush, bounds);
                    }
                    else
                    {
                        Color backColor = alternate ? GetAlternateBackColor(GetColorScheme(owner)) : scheme.RowBackColor;
                        using (Brush brush = new SolidBrush(backColor))
                            FillRect(graphics, brush, bounds);

                        // The running left edge starts one pixel left of the bounds, matching the
                        // separator positions computed below.
                        int left = bounds.Left - 1;
                        foreach (ItemListView.ListItem column in columns)
                        {
                            // The sort column index is range-checked before GetItem is called, so
                            // a negative or stale index skips the highlight instead of indexing
                            // out of range. Columns are matched by Id, and only the first match is
                            // filled because the loop breaks.
                            if ((int)owner.SortOrder != 0
                                && GetSortColumn(owner) >= 0
                                && GetSortColumn(owner) < GetCount(GetColumns(owner))
                                && IdsEqual(((ItemListView.ListItem)GetItem(GetColumns(owner), owner.SortColumn)).Id, column.Id))
                            {
                                Rectangle highlight = bounds;
                                highlight.X = left;
                                highlight.Width = column.Width;
                                using (Brush brush = new SolidBrush(owner.Colors.ColumnSelectColor))
                                    FillRect(graphics, brush, highlight);
                                break;
                            }
                            left += column.Width;
                        }
                    }

                    // Each separator is drawn at the cumulative column width. With bounds.Left 10
                    // and widths 100, 50 and 80, lines fall at x = 109 and 159.
                    int separator = bounds.Left - 1;
                    foreach (ItemListView.ListItem column in columns)
                    {
                        separator += GetColumnWidth(column);
                        // The last column is found by reference comparison with the final list
                        // element, so no separator is drawn after it.
                        if (!ObjectsEqual(column, columns[GetListCount(columns) - 1]))
                        {
                            using (Pen pen = new Pen(owner.Colors.ColumnSeparatorColor))
                                graphics.DrawLine(pen, separator, bounds.Top, separator, bounds.Bottom);
                        }
                    }

                    // Text color follows the same state precedence as the background, and
                    // alternate rows use AlternateForeColor only when the row is neither disabled
                    // nor selected.
                    Color foreColor = scheme.CellForeColor;
                    if (disabled)
                        foreColor = owner.Colors.DisabledForeColor;
                    else if (owner.Focused && selected)
                        foreColor = owner.Colors.SelectedForeColor;
                    else if (!owner.Focused && selected)
                        foreColor = owner.Colors.UnFocusedForeColor;
                    else if (alternate)
                        foreColor = owner.Colors.AlternateForeColor;

                    int padding = 2;
                    int firstWidth = 0;
                    if (columns.Count > 0)
                        firstWidth = columns[0].Width;

                    // Each cell is inset by the 2-pixel padding on both sides. Its width is reset
                    // from the column width on every pass of the loop.
                    Rectangle cell = new Rectangle(bounds.Left + padding, bounds.Top, firstWidth - 2 * padding, bounds.Height);
                    foreach (ItemListView.ListItem column in columns)
                    {
                        cell.Width = column.Width - 2 * padding;

                        // Only the Name column is shifted right to leave room for check boxes and
                        // file icons: 38 pixels when both are shown, 20 when only one is shown.
                        int offset = 0;
                        if (column.Type == MetadataProperty.Name)
                        {
                            if (GetShowCheckBoxes(owner) && owner.ShowFileIcons)
                                offset += 38;
                            else if (owner.ShowCheckBoxes)
                                offset += 20;
                            else if (owner.ShowFileIcons)
                                offset += 20;
                        }
                        // Example: bounds.Left 0, Name width 120, check boxes and icons shown.
                        // Then cell.X = 2 + 38 = 40 and cell.Width = 116 − 38 = 78.
                        cell.X += offset;
                        cell.Width -= offset;

                        // Stars are drawn only when both star images are set. A column of rating
                        // type without both images falls to the plain-text branch instead.
                        if (GetColumnType(column) == MetadataProperty.Rating && owner.RatingImage != null && GetEmptyRatingImage(owner) != null)
                        {
                            int rating = GetRating(item);
                            if (rating > 0)
                            {
                                int starWidth = GetImageWidth(owner.RatingImage);
                                // This centers the star image vertically in the cell. For example,
                                // top 20, height 24 and an image 16 high give 20 + 4 = 24.
                                int starTop = (int)(cell.Top + (cell.Height - GetImageHeight(GetRatingImage(owner))) / 2f);
                                // Five star slots are drawn, filled while i ≤ rating and empty
                                // after that. A rating of 3 gives three filled and two empty
                                // stars, and a rating of 0 or less draws nothing.
                                for (int i = 1; i <= 5; i++)
                                {
                                    if (rating < i)
                                        graphics.DrawImage((Image)GetEmptyRatingImage(owner), cell.Left + (i - 1) * starWidth, starTop);
                                    else
                                        graphics.DrawImage((Image)GetRatingImage(owner), cell.Left + (i - 1) * starWidth, starTop);
                                }
                            }
                        }
                        else if (column.Type == MetadataProperty.Custom)
                        {
                            // Custom columns look up their text by column Id, while built-in
                            // columns, below, look up text by property type.
                            DrawText(graphics, item.GetColumnText(column.Id), GetFont(owner), cell, foreColor, TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter | TextFormatFlags.PreserveGraphicsClipping);
                        }
                        else
                        {
                            TextRenderer.DrawText(graphics, item.GetPropertyText(column.Type), owner.Font, cell, foreColor, TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter | TextFormatFlags.PreserveGraphicsClipping);
                        }

                        // The Name offset is undone first, and then the cell moves right by the
                        // full column width, so the padding stays the same in every column.
                        cell.X -= offset;
                        cell.X += column.Width;
                    }

                    // The row focus rectangle needs both keyboard focus on the control and the
                    // Focused flag on this item.
                    if (IsFocused(owner) && (state & RenderFlags.Focused) != 0)
                        ControlPaint.DrawFocusRectangle(graphics, bounds);
                    return;
                }

                // The tile background depends on the control's Enabled state, not on the item's
                // Disabled flag.
                if (!owner.Enabled)
                {
                    using (Brush brush = new SolidBrush(scheme.DisabledControlBackColor))
                        graphics.FillRectangle(brush, bounds);
                }
                else
                {
                    using (Brush brush = new SolidBrush(GetControlBackColor(owner.Colors)))
                        graphics.FillRectangle(brush, bounds);
                }

                Image image = item.GetImage(ImageKind.Thumbnail);
                int textHeight = owner.Font.Height;
                // The caption band sits 3 pixels inside the bottom and sides. For bounds
                // (0,0,120,140) and font height 13 it gives (3,124,114,13).
                Rectangle textBounds = new Rectangle(bounds.Left + 3, bounds.Bottom - (textHeight + 3), bounds.Width - 6, textHeight);
                Rectangle imageBounds;
                // A present image is centered horizontally and its bottom sits textHeight + 9
                // above the tile bottom. A 100×80 image in the tile above lands at (10,38). With
                // no image, a ThumbnailSize box at the top-left inset is used instead.
                if (image != null)
                    imageBounds = new Rectangle(bounds.Left + (bounds.Width - image.Width) / 2, bounds.Bottom - (image.Height + textHeight + 9), GetImageWidth(image), image.Height);
                else
                    imageBounds = new Rectangle(bounds.Left + 3, bounds.Top + 3, owner.ThumbnailSize.Width, owner.ThumbnailSize.Height);

                // Both frames grow by 3 pixels on each side, so the fills and border surround the
                // caption and image.
                Rectangle textFrame = InflateRect(textBounds, 3, 3);
                Rectangle imageFrame = Rectangle.Inflate(imageBounds, 3, 3);
                // The caption frame is trimmed by one pixel, and the focus rectangle later trims
                // it once more.
                textFrame.Width -= 1;
                textFrame.Height -= 1;

                // Frames are filled before the image is drawn so that the image sits on top of the
                // selection color. An enabled, unselected tile gets no frame fill.
                if (disabled)
                {
                    using (Brush brush = new SolidBrush(owner.Colors.DisabledBackColor))
                    {
                        GraphicsHelper.FillRoundedRectangle(graphics, brush, textFrame, 4);
                        FillRoundedRect(graphics, brush, imageFrame, 4);
                    }
                }
                else if (IsFocused(owner) && selected)
                {
                    using (Brush brush = new SolidBrush(scheme.SelectedBackColor))
                    {
                        GraphicsHelper.FillRoundedRectangle(graphics, brush, textFrame, 4);
                        GraphicsHelper.FillRoundedRectangle(graphics, brush, imageFrame, 4);
                    }
                }
                else if (!owner.Focused && selected)
                {
                    using (Brush brush = new SolidBrush(GetUnFocusedBackColor(GetColorScheme(owner))))
                    {
                        GraphicsHelper.FillRoundedRectangle(graphics, brush, textFrame, 4);
                        FillRoundedRect(graphics, brush, imageFrame, 4);
                    }
                }

                if (image != null)
                    graphics.DrawImage(image, imageBounds.Location);

                // The image border is drawn in every state, one pixel smaller than the frame, with
                // radius 3.
                using (Pen pen = new Pen(owner.Colors.BorderColor))
                    DrawRoundedRect(graphics, pen, imageFrame.Left, imageFrame.Top, imageFrame.Width - 1, imageFrame.Height - 1, 3);

                // The hover tint is white at alpha 24 and is painted after the image, so it
                // lightens the image itself.
                if ((state & RenderFlags.Hovered) != 0)
                {
                    using (Brush brush = new SolidBrush(FromArgb(24, Color.White)))
                        GraphicsHelper.FillRoundedRectangle(graphics, brush, imageFrame, 4);
                }

                // Caption color precedence is disabled, then focused and selected, then unfocused
                // and selected, otherwise the scheme fore color.
                Color textColor = scheme.ForeColor;
                if (disabled)
                    textColor = scheme.DisabledForeColor;
                else if (owner.Focused && selected)
                    textColor = owner.Colors.SelectedForeColor;
                else if (!IsFocused(owner) && selected)
                    textColor = owner.Colors.UnFocusedForeColor;

                DrawText(graphics, item.Text, owner.Font, textBounds, textColor, TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.PreserveGraphicsClipping);

                if (owner.Focused && (state & RenderFlags.Focused) != 0)
                {
                    // The focus rectangle is moved in by one pixel and shrunk so that it sits
                    // inside the filled caption frame.
                    textFrame.Offset(1, 1);
                    textFrame.Width -= 1;
                    textFrame.Height -= 1;
                    ControlPaint.DrawFocusRectangle(graphics, textFrame);
                }
            }

            /// <summary>
            /// Renders the thumbnail image of an item, framed when it is large enough.
            /// </summary>
            /// <param name="graphics">The <see cref="Graphics"/> object to draw to.</param>
            /// <param name="item">The item whose thumbnail is rendered.</param>
            /// <param name="image">The thumbnail image.</param>
            /// <param name="bounds">A <see cref="Rectangle"/> containing the bounds to draw the thumbnail at.</param>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override void PaintThumbnail(Graphics graphics, CellData item, Image image, Rectangle bounds)
            {
                // Nothing is drawn without an item or an image.
                if (item == null || image == null)
                    return;

                ItemListView owner = GetOwner();
                // The padding is a fixed 4×4 whatever the view. It is added to the location and
                // subtracted twice from the size, so bounds of 100×100 give a 92×92 area at offset
                // (4,4).
                Size padding = GetItemPadding(this, owner.View);
                // The image rectangle is computed within the padded area by GraphicsHelper, and
                // the image is scaled into that rectangle.
                Rectangle imageBounds = GraphicsHelper.GetSizedImageBounds(image, new Rectangle(bounds.Location + padding, SubtractSize(bounds.Size - padding, padding)));
                DrawImageAt(graphics, image, imageBounds);

                // A border is added only when both sides of the drawn image exceed 32 pixels, so
                // small icons stay unframed.
                if (imageBounds.Width <= 32 || imageBounds.Height <= 32)
                    return;

                using (Pen pen = new Pen(owner.Colors.BorderColor))
                    DrawRect(graphics, pen, imageBounds);
            }

            internal static object GetDefaultColorScheme()
            {
                return ColorScheme.CreateDefault();
            }

            internal static void SetSmoothingMode(object graphics, SmoothingMode mode)
            {
                ((Graphics)graphics).SmoothingMode = mode;
            }

            internal static void SetInterpolationMode(object graphics, InterpolationMode mode)
            {
                ((Graphics)graphics).InterpolationMode = mode;
            }

            /// <summary>
            /// The helpers from here on take object parameters and cast them. Passing an object of
            /// another type throws InvalidCastException at the cast.
            /// </summary>
            internal static object GetColorScheme(object owner)
            {
                return ((ItemListView)owner).Colors;
            }

            internal static Color GetInnerColor(object scheme)
            {
                return ((ColorScheme)scheme).InnerBorderColor;
            }

            internal static Color GetOuterColor(object scheme)
            {
                return ((ColorScheme)scheme).OuterBorderColor;
            }

            internal static void FillRect(object graphics, object brush, Rectangle rect)
            {
                ((Graphics)graphics).FillRectangle((Brush)brush, rect);
            }

            /// <summary>
            /// Casting null to IDisposable yields null, so a null argument throws
            /// NullReferenceException on Dispose.
            /// </summary>
            internal static void DisposeObject(object value)
            {
                ((System.IDisposable)value).Dispose();
            }

            internal static void DrawLineSegment(object graphics, Pen pen, int x1, int y1, int x2, int y2)
            {
                ((Graphics)graphics).DrawLine(pen, x1, y1, x2, y2);
            }

            internal static void DrawRect(object graphics, Pen pen, Rectangle rect)
            {
                ((Graphics)graphics).DrawRectangle(pen, rect);
            }

            internal static void DrawImageAt(object graphics, Image image, Rectangle rect)
            {
                ((Graphics)graphics).DrawImage(image, rect);
            }

            internal static void FillRoundedRect(object graphics, Brush brush, Rectangle rect, int radius)
            {
                GraphicsHelper.FillRoundedRectangle((Graphics)graphics, brush, rect, radius);
            }

            /// <summary>
            /// The rounded path is disposed right after it is stroked. Width and height are used
            /// exactly as passed, so callers subtract 1 themselves.
            /// </summary>
            internal static void DrawRoundedRect(object graphics, Pen pen, int x, int y, int width, int height, int radius)
            {
                using (GraphicsPath path = GraphicsHelper.GetRoundedRectanglePath(new Rectangle(x, y, width, height), radius))
                    ((Graphics)graphics).DrawPath(pen, path);
            }

            /// <summary>
            /// This overload draws with GDI+ using a brush and a StringFormat.
            /// </summary>
            internal static void DrawText(object graphics, string text, Font font, Brush brush, RectangleF bounds, StringFormat format)
            {
                ((Graphics)graphics).DrawString(text, font, brush, bounds, format);
            }

            /// <summary>
            /// This overload draws with GDI TextRenderer using a color and TextFormatFlags, and is
            /// the one the cell and caption code uses.
            /// </summary>
            internal static void DrawText(object graphics, string text, Font font, Rectangle bounds, Color color, TextFormatFlags flags)
            {
                TextRenderer.DrawText((Graphics)graphics, text, font, bounds, color, flags);
            }

            internal static void SetAlignment(StringFormat format, StringAlignment alignment)
            {
                format.Alignment = alignment;
            }

            internal static void SetTrimming(StringFormat format, StringTrimming trimming)
            {
                format.Trimming = trimming;
            }

            internal static Rectangle InflateRect(Rectangle rect, int x, int y)
            {
                return Rectangle.Inflate(rect, x, y);
            }

            /// <summary>
            /// Size subtraction is per component, and a result can be negative if other is larger.
            /// </summary>
            internal static Size SubtractSize(Size size, Size other)
            {
                return size - other;
            }

            /// <summary>
            /// Alpha must be 0 to 255, or Color.FromArgb throws ArgumentException. The color's RGB
            /// is kept.
            /// </summary>
            internal static Color FromArgb(int alpha, Color color)
            {
                return Color.FromArgb(alpha, color);
            }

            internal static int GetImageWidth(Image image)
            {
                return image.Width;
            }

            internal static int GetImageHeight(Image image)
            {
                return image.Height;
            }

            /// <summary>
            /// With object-typed parameters, == compares references, not values.
            /// </summary>
            internal static bool ObjectsEqual(object a, object b)
            {
                return a == b;
            }

            /// <summary>
            /// Guid == compares values, so two separate column objects with the same Id match.
            /// </summary>
            internal static bool IdsEqual(System.Guid a, System.Guid b)
            {
                return a == b;
            }

            /// <summary>
            /// GetCount and GetListCount do the same thing: both read ICollection.Count after a
            /// cast.
            /// </summary>
            internal static int GetCount(object list)
            {
                return ((System.Collections.ICollection)list).Count;
            }

            internal static int GetListCount(object list)
            {
                return ((System.Collections.ICollection)list).Count;
            }

            /// <summary>
            /// No range check happens here, which is why the sort-highlight code checks the index
            /// before calling this.
            /// </summary>
            internal static object GetItem(object list, int index)
            {
                return ((System.Collections.IList)list)[index];
            }

            internal static int GetColumnWidth(object column)
            {
                return ((ItemListView.ListItem)column).Width;
            }

            internal static MetadataProperty GetColumnType(object column)
            {
                return ((ItemListView.ListItem)column).Type;
            }

            internal static int GetRating(CellData item)
            {
                return item.Rating;
            }

            /// <summary>
            /// The space kept around a thumbnail inside its item's bounds.
            /// </summary>
            internal static Size GetItemPadding(object renderer, ItemListViews.PartState view)
            {
                // Both arguments are ignored, and the result is 4×4 every time.
                return new Size(4, 4);
            }

            /// <summary>
            /// The rendering code treats a view value of zero as the row layout.
            /// </summary>
            internal static ItemListViews.PartState GetView(object owner)
            {
                return ((ItemListView)owner).View;
            }

            internal static object GetColumns(object owner)
            {
                return ((ItemListView)owner).Columns;
            }

            internal static ItemCheckState GetSortOrder(object owner)
            {
                return ((ItemListView)owner).SortOrder;
            }

            internal static int GetSortColumn(object owner)
            {
                return ((ItemListView)owner).SortColumn;
            }

            /// <summary>
            /// Focus is the control's keyboard focus, separate from the item's Focused render flag.
            /// </summary>
            internal static bool IsFocused(object owner)
            {
                return ((ItemListView)owner).Focused;
            }

            internal static bool GetShowCheckBoxes(object owner)
            {
                return ((ItemListView)owner).ShowCheckBoxes;
            }

            internal static Font GetFont(object owner)
            {
                return ((ItemListView)owner).Font;
            }

            internal static Font GetHeaderFont(object owner)
            {
                return ((ItemListView)owner).HeaderFont;
            }

            internal static Image GetRatingImage(object owner)
            {
                return ((ItemListView)owner).RatingImage;
            }

            /// <summary>
            /// This image and the rating image must both be non-null for the rating column to draw
            /// stars.
            /// </summary>
            internal static Image GetEmptyRatingImage(object owner)
            {
                return ((ItemListView)owner).EmptyRatingImage;
            }

            internal static Color GetSelectedEndColor(object scheme)
            {
                return ((ColorScheme)scheme).SelectedEndColor;
            }

            internal static Color GetSelectionBorderColor(object scheme)
            {
                return ((ColorScheme)scheme).SelectionBorderColor;
            }

            /// <summary>
            /// This is the end color of the vertical gradient for disabled rows.
            /// </summary>
            internal static Color GetDisabledColor2(object scheme)
            {
                return ((ColorScheme)scheme).DisabledColor2;
            }

            /// <summary>
            /// This is the start color of the gradient for focused, selected rows.
            /// </summary>
            internal static Color GetSelectedColor1(object scheme)
            {
                return ((ColorScheme)scheme).SelectedColor1;
            }

            /// <summary>
            /// This is the end color of the gradient for selected rows when the control is
            /// unfocused.
            /// </summary>
            internal static Color GetUnFocusedColor2(object scheme)
            {
                return ((ColorScheme)scheme).UnFocusedColor2;
            }

            internal static Color GetAlternateBackColor(object scheme)
            {
                return ((ColorScheme)scheme).AlternateBackColor;
            }

            internal static Color GetControlBackColor(object scheme)
            {
                return ((ColorScheme)scheme).ControlBackColor;
            }

            internal static Color GetUnFocusedBackColor(object scheme)
            {
                // This fills the selection frames of a thumbnail tile when the control is
                // unfocused.
                return ((ColorScheme)scheme).UnFocusedBackColor;
            }
        }
    }
}
