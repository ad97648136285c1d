/*
 * Computes and paints tab content laid out as a 3×3 grid of image, short-text and long-text cells.
 * LayoutContent measures each part into cell sizes and turns column and row sizes into cell
 * origins. It returns a ContentLayout as an opaque IDisposable handle. DrawContent and the
 * Get…Displayed/Get…Rectangle accessors cast that handle back and read the flags and rectangles it
 * holds. GetTabBorderSpacingGap maps each BarPadding value to one of the renderer's size values.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CaptionTextPainting;
using Chrome;
using PaintContexts;
using TextDrawing;
using ImageStyles;
using Layout2;
using ElementRenderers;
using Resources2;
using Styles3;
using Styling4;
using LayoutContexts;
using ContentStyles2;
using ImageProviders;
using TextHintScopes;

namespace Ribbon.Rendering
{
    public partial class RibbonTabRenderer : RendererBase
    {
        /// <summary>
        /// Builds the handle that DrawContent and the accessors below consume. Content is measured
        /// into a 3×3 size grid, stretched to fill the padded bounds, and placed cell by cell. The
        /// result is then arranged for the bar orientation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IDisposable LayoutContent(LayoutContext context, Rectangle bounds, ContentHandle content, ElementStyle style, BarOrientation orientation,
            bool layoutOption, RenderContext renderContext, bool textOption)
        {
            // Both context and content are required; the argument name comes from a resource
            // lookup.
            if (context == null)
            {
                throw new ArgumentNullException(ResourceStrings.GetString2(252886));
            }

            if (content == null)
            {
                throw new ArgumentNullException(ResourceStrings.GetString2(252932));
            }

            // The copy keeps the unpadded rectangle, which ArrangeRotatedLayout later receives as
            // the outer area.
            Rectangle rotatedBounds = bounds;
            Padding padding = content.GetContentPadding(renderContext);
            bool vertical = orientation == BarOrientation.VerticalRotation90 || orientation == BarOrientation.VerticalRotation270;
            // For 90° or 270° bars, layout runs in an unrotated frame, so width and height are
            // swapped first. For example, 24×80 becomes 80×24.
            if (vertical)
            {
                int width = bounds.Width;
                bounds.Width = bounds.Height;
                bounds.Height = width;
            }

            // Padding is applied after the swap, so Left/Top and Horizontal/Vertical act on the
            // unrotated frame.
            bounds.X += padding.Left;
            bounds.Y += padding.Top;
            bounds.Width -= padding.Horizontal;
            bounds.Height -= padding.Vertical;
            // The unpadded copy is swapped the same way, so both rectangles share one frame.
            if (vertical)
            {
                int width = rotatedBounds.Width;
                rotatedBounds.Width = rotatedBounds.Height;
                rotatedBounds.Height = width;
            }

            // The first index is the column and the second the row (see the column/row getters
            // below). Each load/measure step writes the size of the part it places.
            Size[,] cellSizes = new Size[3, 3];
            ContentLayout layout = new ContentLayout(layoutOption);
            int gap = content.GetContentAdjacentGap(renderContext);
            // Vertical bars never lay out right-to-left; otherwise the control's RightToLeft
            // setting from the context decides.
            RightToLeft rightToLeft = vertical ? RightToLeft.No : ((Control)PSWfR0IGt73HQk6R8Mau(context)).RightToLeft;

            // The image is measured first, then short text, then long text. All three share
            // cellSizes by ref, so later steps see sizes the earlier ones filled in.
            LoadImageLayout(layout, content, style, renderContext, bounds, rightToLeft, ref cellSizes);
            LayoutShortText(context, (Graphics)GraphicsOf(context), layout, content, style, renderContext, bounds, rightToLeft, gap, ref cellSizes, textOption);
            tJtrLimyDWE(context, context.NJvqDdT5Co7(), layout, content, style, renderContext, bounds, rightToLeft, gap, ref cellSizes, textOption);

            // Column widths and row heights are the largest cell in each column or row. Totals
            // include the gap between non-empty columns.
            int[] columnWidths = GetMaxColumnWidths(cellSizes, -1);
            int[] rowHeights = GetMaxRowHeights(cellSizes);
            int totalWidth = gokfn8IGVeL7CiOnEJKQ(cellSizes, -1, -1, gap);
            int totalHeight = terDuxIGlUfBngJFyWJU(cellSizes);
            // Only a shortfall is handled. When content is wider than the bounds, the columns keep
            // their measured widths.
            if (totalWidth < bounds.Width)
            {
                DistributeExtraSpace(bounds.Width - totalWidth, ref columnWidths);
            }

            // All spare height goes to the middle row. For example, bounds 40 high with rows
            // totalling 30 gives the middle row 10 more, so top and bottom rows keep their natural
            // height.
            if (totalHeight < bounds.Height)
            {
                rowHeights[1] += bounds.Height - totalHeight;
            }

            // For example, left 5, widths [16, 40, 0] and gap 4 give center = 5 + 16 + 4 = 25.
            // Right is then 25 + 40 = 65, with no second gap because the right column is empty.
            int left = bounds.Left;
            int center = left + columnWidths[0];
            if (columnWidths[0] > 0 && (columnWidths[1] > 0 || columnWidths[2] > 0))
            {
                center += gap;
            }

            int right = center + columnWidths[1];
            if (columnWidths[1] > 0 && columnWidths[2] > 0)
            {
                right += gap;
            }

            // Row origins add no gap; rows stack directly.
            int top = bounds.Top;
            int middle = top + rowHeights[0];
            int bottom = middle + rowHeights[1];
            // In right-to-left mode the outer columns swap alignment, so the left column aligns
            // Far and the right column Near. The middle column always centers.
            ShortTextResult leftColumn = rightToLeft == RightToLeft.Yes ? ShortTextResult.Far : ShortTextResult.Near;
            ShortTextResult centerColumn = ShortTextResult.Center;
            ShortTextResult rightColumn = rightToLeft == RightToLeft.Yes ? ShortTextResult.Near : ShortTextResult.Far;

            // Each call places one cell. It receives the column alignment, the row alignment (Near
            // = top, Center = middle, Far = bottom), the cell origin, and that column's width and
            // row's height.
            jH4qlPIGy0E7BgFVjprK(layout, content, renderContext, rightToLeft, leftColumn, ShortTextResult.Near, left, top, columnWidths[0], rowHeights[0], gap);
            LayoutGridCells(layout, content, renderContext, rightToLeft, leftColumn, ShortTextResult.Center, left, middle, columnWidths[0], rowHeights[1], gap);
            LayoutGridCells(layout, content, renderContext, rightToLeft, leftColumn, ShortTextResult.Far, left, bottom, columnWidths[0], rowHeights[2], gap);
            jH4qlPIGy0E7BgFVjprK(layout, content, renderContext, rightToLeft, centerColumn, ShortTextResult.Near, center, top, columnWidths[1], rowHeights[0], gap);
            LayoutGridCells(layout, content, renderContext, rightToLeft, centerColumn, ShortTextResult.Center, center, middle, columnWidths[1], rowHeights[1], gap);
            jH4qlPIGy0E7BgFVjprK(layout, content, renderContext, rightToLeft, centerColumn, ShortTextResult.Far, center, bottom, columnWidths[1], rowHeights[2], gap);
            jH4qlPIGy0E7BgFVjprK(layout, content, renderContext, rightToLeft, rightColumn, ShortTextResult.Near, right, top, columnWidths[2], rowHeights[0], gap);
            LayoutGridCells(layout, content, renderContext, rightToLeft, rightColumn, ShortTextResult.Center, right, middle, columnWidths[2], rowHeights[1], gap);
            jH4qlPIGy0E7BgFVjprK(layout, content, renderContext, rightToLeft, rightColumn, ShortTextResult.Far, right, bottom, columnWidths[2], rowHeights[2], gap);
            // Maps the cell rectangles from the unrotated frame back onto the real orientation
            // inside the unpadded bounds.
            layout.ArrangeRotatedLayout(orientation, rotatedBounds);
            return layout;
        }

        /// <summary>
        /// Paints the image, short text and long text that LayoutContent placed, in that order,
        /// then an optional focus rectangle. layoutHandle must be the ContentLayout returned by
        /// LayoutContent, since it is cast directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DrawContent(PaintContext paint, Rectangle bounds, ContentHandle content, IDisposable layoutHandle, BarOrientation orientation,
            bool layoutOption, RenderContext renderContext, bool textOption, bool focused)
        {
            if (paint == null)
            {
                throw new ArgumentNullException(ResourceStrings.GetString2(252886));
            }

            if (content == null)
            {
                throw new ArgumentNullException(ResourceStrings.GetString2(252932));
            }

            ContentLayout layout = (ContentLayout)layoutHandle;
            // The image is drawn only when the layout marks it as displayed, into FirstBounds with
            // the content's image effect and color mapping.
            if (layout.MirrorX)
            {
                RendererBase.Rqvrcd15Ku5(paint, layout.BackgroundImage, layout.AccentColor, layout.FirstBounds, orientation, content.GetContentImageEffect(renderContext), content.GetContentImageColorMap(renderContext), content.GetContentImageColorTo(renderContext));
            }

            if (layout.MirrorY)
            {
                // The scope wraps all short-text drawing; the finally block disposes it even if
                // drawing throws.
                GraphicsScope shortTextScope = new GraphicsScope(paint.NJvqDdT5Co7(), layout.TextHint);
                try
                {
                    // The gradient rectangle is computed from SecondBounds, so the color blend
                    // spans the text area rather than the whole tab.
                    Rectangle colorBounds = paint.OpGqD4TGnbD(TspnxeIGA1dU3nKqreGv(content, renderContext), layout.SecondBounds);
                    Color color1 = content.GetContentShortTextColor1(renderContext);
                    BackColorStyle colorStyle = content.GetContentShortTextColorStyle(renderContext);
                    using (Brush textBrush = (Brush)MDKdeOIGZwCEGATs77Nl(colorBounds, color1, content.GetContentShortTextColor2(renderContext), colorStyle, IMNc3DIGGrYGu5MCwlkV(content, renderContext), orientation))
                    {
                        // When the first draw attempt reports false, the drawer's font is replaced
                        // from the content and drawing is retried once. The retry's result is not
                        // checked.
                        if (!MUMQxoIG4P5WUp1JDp3B(paint.NJvqDdT5Co7(), textBrush, layout.SecondBounds, paint.W5bqDS9OHaq().RightToLeft, layout.layoutState, textOption, renderContext, layout.ContentDrawer))
                        {
                            layout.ContentDrawer.Font = (Font)kxj4R9IG3ZadXexPIO85(content, renderContext);
                            MUMQxoIG4P5WUp1JDp3B(paint.NJvqDdT5Co7(), textBrush, layout.SecondBounds, ((Control)PSWfR0IGt73HQk6R8Mau(paint)).RightToLeft, layout.layoutState, textOption, renderContext, layout.ContentDrawer);
                        }
                    }

                    Image image = content.GetContentShortTextImage(renderContext);
                    ImageStyle2 imageStyle = content.GetContentShortTextImageStyle(renderContext);
                    // When the content has a short-text image, the text is drawn a second time
                    // with a brush built from that image. The image is placed by its alignment
                    // within SecondBounds, so it fills the glyphs over the colored pass.
                    if (nxlVaoIGDrdOGWmgHZN6(image))
                    {
                        Rectangle imageBounds = NFCo9jIGQkay5CIH6ftX(paint, content.GetContentShortTextImageAlign(renderContext), layout.SecondBounds);
                        using (Brush imageBrush = (Brush)D7qJ3tIG2AgHJ1Sdi96p(imageBounds, image, imageStyle))
                        {
                            if (!TextPainter.TryDrawText((Graphics)GraphicsOf(paint), imageBrush, layout.SecondBounds, ((Control)PSWfR0IGt73HQk6R8Mau(paint)).RightToLeft, layout.layoutState, textOption, renderContext, layout.ContentDrawer))
                            {
                                lMUaXOIGMaI0GqhxLbLX(layout.ContentDrawer, kxj4R9IG3ZadXexPIO85(content, renderContext));
                                TextPainter.TryDrawText((Graphics)GraphicsOf(paint), imageBrush, layout.SecondBounds, O4pOBZIGBQoLaTYSxtOv(PSWfR0IGt73HQk6R8Mau(paint)), layout.layoutState, textOption, renderContext, layout.ContentDrawer);
                            }
                        }
                    }
                }
                finally
                {
                    if (shortTextScope != null)
                    {
                        zoIONyIG6gkK4lABCZwU(shortTextScope);
                    }
                }
            }

            // Long text follows the same two-pass pattern as short text, using TargetBounds, the
            // long-text colors and BorderDrawer.
            if (layout.SwapAxes)
            {
                GraphicsScope longTextScope = new GraphicsScope((Graphics)GraphicsOf(paint), layout.TargetTextHint);
                try
                {
                    Rectangle colorBounds = paint.OpGqD4TGnbD(content.GetContentLongTextColorAlign(renderContext), layout.TargetBounds);
                    Color color1 = content.GetContentLongTextColor1(renderContext);
                    BackColorStyle colorStyle = aQVgndIGEsehjtrOdsJp(content, renderContext);
                    Brush textBrush = (Brush)MDKdeOIGZwCEGATs77Nl(colorBounds, color1, content.GetContentLongTextColor2(renderContext), colorStyle, content.GetContentLongTextColorAngle(renderContext), orientation);
                    // The brush is released explicitly in finally, so it is freed even when a draw
                    // attempt throws.
                    try
                    {
                        if (!TextPainter.TryDrawText((Graphics)GraphicsOf(paint), textBrush, layout.TargetBounds, ((Control)PSWfR0IGt73HQk6R8Mau(paint)).RightToLeft, layout.layoutState, textOption, renderContext, layout.BorderDrawer))
                        {
                            lMUaXOIGMaI0GqhxLbLX(layout.BorderDrawer, IayBtkIG7S9U0PEGtOFU(content, renderContext));
                            TextPainter.TryDrawText(paint.NJvqDdT5Co7(), textBrush, layout.TargetBounds, ((Control)PSWfR0IGt73HQk6R8Mau(paint)).RightToLeft, layout.layoutState, textOption, renderContext, layout.BorderDrawer);
                        }
                    }
                    finally
                    {
                        if (textBrush != null)
                        {
                            zoIONyIG6gkK4lABCZwU(textBrush);
                        }
                    }

                    Image image = content.GetContentLongTextImage(renderContext);
                    ImageStyle2 imageStyle = LvQl4TIGgWPHf3PwkFjJ(content, renderContext);
                    if (obDrLX9Ngmo(image))
                    {
                        Rectangle imageBounds = NFCo9jIGQkay5CIH6ftX(paint, GRwyvTIGwNrfbB2j8tQO(content, renderContext), layout.TargetBounds);
                        // The image brush is built from the image rectangle aligned inside
                        // TargetBounds, then used to draw the long text again over the colored
                        // pass.
                        Brush imageBrush = CreateImageBrush(imageBounds, image, imageStyle);
                        try
                        {
                            if (!MUMQxoIG4P5WUp1JDp3B(GraphicsOf(paint), imageBrush, layout.TargetBounds, ((Control)PSWfR0IGt73HQk6R8Mau(paint)).RightToLeft, layout.layoutState, textOption, renderContext, layout.BorderDrawer))
                            {
                                // On a failed first attempt the drawer takes the content's
                                // long-text font before the single retry.
                                layout.BorderDrawer.Font = content.GetContentLongTextNewFont(renderContext);
                                TextPainter.TryDrawText((Graphics)GraphicsOf(paint), imageBrush, layout.TargetBounds, paint.W5bqDS9OHaq().RightToLeft, layout.layoutState, textOption, renderContext, layout.BorderDrawer);
                            }
                        }
                        finally
                        {
                            if (imageBrush != null)
                            {
                                zoIONyIG6gkK4lABCZwU(imageBrush);
                            }
                        }
                    }
                }
                finally
                {
                    if (longTextScope != null)
                    {
                        ((IDisposable)longTextScope).Dispose();
                    }
                }
            }

            // A focus rectangle is drawn only when the caller passes focused and the content's
            // draw-focus mode is Yes.
            if (!focused)
            {
                return;
            }

            if (content.GetContentDrawFocus(renderContext) != BackDrawMode.Yes)
            {
                return;
            }

            // Shrinks one pixel on each side; for example, 100×20 at (0,0) becomes 98×18 at (1,1).
            bounds.Inflate(-1, -1);
            SJdrUtIGUWF45X23fomY(GraphicsOf(paint), bounds);
        }

        /// <summary>
        /// A null handle means nothing was laid out, so this and the accessors below return false
        /// or Rectangle.Empty instead of casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool GetContentImageDisplayed(IDisposable a)
        {
            if (a != null)
            {
                ContentLayout b = (ContentLayout)a;
                // This is the same flag DrawContent tests before painting the image.
                return b.MirrorX;
            }

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Rectangle GetContentImageRectangle(IDisposable a)
        {
            if (a != null)
            {
                ContentLayout b = (ContentLayout)a;
                return b.FirstBounds;
            }

            return Rectangle.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool GetContentShortTextDisplayed(IDisposable a)
        {
            if (a != null)
            {
                ContentLayout b = (ContentLayout)a;
                // This mirrors DrawContent's short-text test, so callers see exactly what is
                // painted.
                return b.MirrorY;
            }

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Rectangle GetContentShortTextRectangle(IDisposable a)
        {
            if (a != null)
            {
                ContentLayout b = (ContentLayout)a;
                return b.SecondBounds;
            }

            return Rectangle.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool GetContentLongTextDisplayed(IDisposable a)
        {
            if (a != null)
            {
                ContentLayout b = (ContentLayout)a;
                // This mirrors DrawContent's long-text test on the same handle.
                return b.SwapAxes;
            }

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Rectangle GetContentLongTextRectangle(IDisposable a)
        {
            if (a != null)
            {
                ContentLayout b = (ContentLayout)a;
                // This is the rectangle long text was drawn into, in the orientation applied by
                // ArrangeRotatedLayout.
                return b.TargetBounds;
            }

            return Rectangle.Empty;
        }

        /// <summary>
        /// Only TabSpacing turns left-border drawing off; every other value turns it on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool GetTabBorderLeftDrawing(BarPadding a)
        {
            if (a == BarPadding.TabSpacing)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Several padding kinds share one value, for example both margins or both drop-down arrow
        /// dimensions. DoubleSpacing is derived, so a Spacing15 of 3 yields 6. Unlisted values fall
        /// back to 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetTabBorderSpacingGap(BarPadding a)
        {
            switch (a)
            {
                case BarPadding.OuterMargin:
                case BarPadding.InnerMargin:
                    return ioarOF0Tkpk;
                case BarPadding.ShadowBlur:
                    return ShadowBlurSize;
                case BarPadding.HighlightInset:
                    return HighlightInset;
                case BarPadding.HighlightOpacity:
                case BarPadding.HighlightAlpha:
                    return HighlightOpacity;
                case BarPadding.SeparatorGap:
                    return SeparatorGap;
                case BarPadding.EdgeInsetY:
                    return EdgeInsetY;
                case BarPadding.GripHeight:
                    return GripHeight;
                case BarPadding.ArrowSize:
                    return ArrowSize;
                case BarPadding.ArrowPadding:
                    return ArrowPadding;
                case BarPadding.MenuItemHeight:
                    return MenuItemHeight;
                case BarPadding.MenuItemPadding:
                    return MenuItemPadding;
                case BarPadding.OverflowButtonWidth:
                    return OverflowButtonWidth;
                case BarPadding.DropDownArrowWidth:
                case BarPadding.DropDownArrowHeight:
                    return DropDownArrowSize;
                case BarPadding.HorizontalSpacing:
                case BarPadding.VerticalSpacing:
                    return Spacing15;
                case BarPadding.DropDownPadding:
                    return DropDownPadding;
                case BarPadding.DoubleSpacing:
                    return Spacing15 * 2;
                case BarPadding.TabSpacing:
                    return Spacing18;
                case BarPadding.CheckMarkInset:
                    return CheckMarkInset;
                case BarPadding.ScrollBarWidth:
                    return ScrollBarWidth;
                default:
                    return 1;
            }
        }
    }
}
