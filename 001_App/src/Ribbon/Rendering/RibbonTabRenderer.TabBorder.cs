/*
 * Computes the padding, outline paths and border painting for ribbon tabs, driven by a
 * SeparatorInfo border description, the tab state and position (BarPadding), the strip orientation
 * (BarOrientation) and the control's right-to-left setting. GetTabBorderDisplayPadding adds the
 * border width read for the given RenderContext to per-case insets, and swaps the left and right
 * sides according to orientation and reading direction. GetTabBorderPath and GetTabBackPath both
 * return the same CreateRoundedPath outline. DrawTabBorder builds that outline with its third flag
 * set to true, strokes it with a colour pen and then an optional image pen, and disposes a
 * BorderPaintScope when it finishes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using BarOrientation = TextDrawing.BarOrientation;
using BarPadding = Chrome.BarPadding;
using BorderPaintScope = Ribbon.Rendering.BorderPaintScope;
using GraphicsHint = Hit.GraphicsHint;
using LayoutContext = LayoutContexts.LayoutContext;
using PaintContext = PaintContexts.PaintContext;
using RenderContext = Styling4.RenderContext;
using RendererBase = ElementRenderers.RendererBase;
using SeparatorInfo = BorderStyles.SeparatorInfo;

namespace Ribbon.Rendering
{
    public partial class RibbonTabRenderer : RendererBase
    {
        #region Public Override Methods

        /// <summary>
        /// Returns the space the border occupies around a tab's content, as Padding(left, top,
        /// right, bottom). The bottom is 0 in every case except Item. A BarPadding value that no
        /// case lists falls through and returns Padding.Empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Padding GetTabBorderDisplayPadding(LayoutContext tabControl, SeparatorInfo border,
            RenderContext location, BarOrientation renderMode, BarPadding renderedTab)
        {
            // The border is dereferenced right away for its width, so it is checked first.
            if (border == null)
                throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252932));

            // Every case below starts from this width, so a zero-width border leaves only the
            // fixed insets.
            int borderWidth = border.GetBorderWidth(location);
            // Only Yes counts as right-to-left here, so Inherit is treated as left-to-right.
            bool rightToLeft = tabControl.GetControl().RightToLeft == RightToLeft.Yes;
            Padding padding = Padding.Empty;
            int paddingAmount;

            switch (renderedTab)
            {
                // Unselected middle tabs get the plain border width on the left, top and right,
                // with no extra inset and no overlap.
                case BarPadding.Normal:
                case BarPadding.Hot:
                case BarPadding.Pressed:
                case BarPadding.NormalFocused:
                case BarPadding.HotFocused:
                case BarPadding.PressedFocused:
                case BarPadding.Disabled:
                    padding = new Padding(borderWidth, borderWidth, borderWidth, 0);
                    break;

                case BarPadding.Selected:
                case BarPadding.SelectedHot:
                case BarPadding.SelectedPressed:
                case BarPadding.SelectedFocused:
                case BarPadding.SelectedHotFocused:
                case BarPadding.SelectedPressedFocused:
                    // Selected tabs add SelectedTabInset to three sides. For example, with
                    // borderWidth 1 and an inset of 2, the result is (3, 3, 3, 0).
                    padding = new Padding(borderWidth + SelectedTabInset, borderWidth + SelectedTabInset,
                        borderWidth + SelectedTabInset, 0);
                    break;

                case BarPadding.First:
                case BarPadding.SelectedFirst:
                    // First and SelectedFirst share this branch and differ only by the selected
                    // inset, which is 0 for an unselected first tab.
                    paddingAmount = renderedTab == BarPadding.SelectedFirst ? SelectedTabInset : 0;
                    switch (renderMode)
                    {
                        // BorderOverlapWidth - 1 is added only to the outer edge of the first tab.
                        // For example, with borderWidth 1, paddingAmount 0 and an overlap of 3, a
                        // left-to-right top strip gives (3, 1, 1, 0).
                        case BarOrientation.Top:
                            if (rightToLeft == false)
                            {
                                padding = new Padding(borderWidth + paddingAmount + BorderOverlapWidth - 1, borderWidth + paddingAmount,
                                    borderWidth + paddingAmount, 0);
                                break;
                            }
                            padding = new Padding(borderWidth + paddingAmount, borderWidth + paddingAmount,
                                borderWidth + paddingAmount + BorderOverlapWidth - 1, 0);
                            break;
                        // A bottom strip puts the overlap on the side opposite the top-strip case
                        // for the same reading direction.
                        case BarOrientation.Bottom:
                            if (rightToLeft == false)
                            {
                                padding = new Padding(borderWidth + paddingAmount, borderWidth + paddingAmount,
                                    borderWidth + paddingAmount + BorderOverlapWidth - 1, 0);
                                break;
                            }
                            padding = new Padding(borderWidth + paddingAmount + BorderOverlapWidth - 1, borderWidth + paddingAmount,
                                borderWidth + paddingAmount, 0);
                            break;
                        // Vertical strips ignore right-to-left: Left orientation always takes the
                        // overlap on the left and Right orientation on the right.
                        case BarOrientation.Left:
                            padding = new Padding(borderWidth + paddingAmount + BorderOverlapWidth - 1, borderWidth + paddingAmount,
                                borderWidth + paddingAmount, 0);
                            break;
                        case BarOrientation.Right:
                            padding = new Padding(borderWidth + paddingAmount, borderWidth + paddingAmount,
                                borderWidth + paddingAmount + BorderOverlapWidth - 1, 0);
                            break;
                    }
                    break;

                case BarPadding.Last:
                case BarPadding.SelectedLast:
                    // Last mirrors First in each orientation, so the overlap lands on the opposite
                    // edge from the first tab's.
                    paddingAmount = renderedTab == BarPadding.SelectedLast ? SelectedTabInset : 0;
                    switch (renderMode)
                    {
                        case BarOrientation.Top:
                            // Unlike the First branch, this tests rightToLeft directly, so
                            // left-to-right top strips take the second assignment, with the
                            // overlap on the right.
                            if (rightToLeft)
                            {
                                padding = new Padding(borderWidth + paddingAmount + BorderOverlapWidth - 1, borderWidth + paddingAmount,
                                    borderWidth + paddingAmount, 0);
                                break;
                            }
                            padding = new Padding(borderWidth + paddingAmount, borderWidth + paddingAmount,
                                borderWidth + paddingAmount + BorderOverlapWidth - 1, 0);
                            break;
                        case BarOrientation.Bottom:
                            if (rightToLeft == false)
                            {
                                padding = new Padding(borderWidth + paddingAmount + BorderOverlapWidth - 1, borderWidth + paddingAmount,
                                    borderWidth + paddingAmount, 0);
                                break;
                            }
                            padding = new Padding(borderWidth + paddingAmount, borderWidth + paddingAmount,
                                borderWidth + paddingAmount + BorderOverlapWidth - 1, 0);
                            break;
                        case BarOrientation.Left:
                            padding = new Padding(borderWidth + paddingAmount, borderWidth + paddingAmount,
                                borderWidth + paddingAmount + BorderOverlapWidth - 1, 0);
                            break;
                        case BarOrientation.Right:
                            padding = new Padding(borderWidth + paddingAmount + BorderOverlapWidth - 1, borderWidth + paddingAmount,
                                borderWidth + paddingAmount, 0);
                            break;
                    }
                    break;

                case BarPadding.Single:
                case BarPadding.SelectedSingle:
                    // A lone tab is both first and last, so the overlap is added to both the left
                    // and the right.
                    paddingAmount = renderedTab == BarPadding.SelectedSingle ? SelectedTabInset : 0;
                    padding = new Padding(borderWidth + paddingAmount + BorderOverlapWidth - 1, borderWidth + paddingAmount,
                        borderWidth + paddingAmount + BorderOverlapWidth - 1, 0);
                    break;

                case BarPadding.Item:
                    {
                        // The Bottom, Right and Left locations select the first set of insets, and
                        // every other location selects the second set.
                        bool isDefault = location == RenderContext.Bottom || location == RenderContext.Right
                            || location == RenderContext.Left;
                        // The four insets are named by the side they take in the unswapped layout;
                        // the orientation switch below may swap left and right.
                        int leftWidth = isDefault ? ItemCornerRadius : VHsrOMEEdha;
                        int topWidth = isDefault ? ItemBorderDisplayInset : BorderInset;
                        // The bottom inset is the only one here that does not include borderWidth.
                        int bottomWidth = isDefault ? CheckMarkSize : TextMarginBottom;
                        int rightWidth = isDefault ? AlternateInset : OdirOpMKAty;

                        // Top with right-to-left, Bottom with left-to-right, and Left orientation
                        // swap leftWidth and rightWidth. The other cases keep them in place.
                        switch (renderMode)
                        {
                            case BarOrientation.Top:
                                if (rightToLeft)
                                {
                                    padding = new Padding(borderWidth + rightWidth, borderWidth + topWidth,
                                        borderWidth + leftWidth, bottomWidth);
                                    break;
                                }
                                padding = new Padding(borderWidth + leftWidth, borderWidth + topWidth,
                                    borderWidth + rightWidth, bottomWidth);
                                break;
                            case BarOrientation.Bottom:
                                if (rightToLeft == false)
                                {
                                    padding = new Padding(borderWidth + rightWidth, borderWidth + topWidth,
                                        borderWidth + leftWidth, bottomWidth);
                                    break;
                                }
                                padding = new Padding(borderWidth + leftWidth, borderWidth + topWidth,
                                    borderWidth + rightWidth, bottomWidth);
                                break;
                            case BarOrientation.Left:
                                padding = new Padding(borderWidth + rightWidth, borderWidth + topWidth,
                                    borderWidth + leftWidth, bottomWidth);
                                break;
                            case BarOrientation.Right:
                                padding = new Padding(borderWidth + leftWidth, borderWidth + topWidth,
                                    borderWidth + rightWidth, bottomWidth);
                                break;
                        }
                        break;
                    }

                // Scroll buttons, dividers and corners use fixed symmetric left and right insets
                // and ignore orientation and reading direction.
                case BarPadding.ScrollButton:
                    padding = new Padding(borderWidth + ScrollBarHeight, borderWidth + ehorOjmuNmc,
                        borderWidth + ScrollBarHeight, 0);
                    break;

                case BarPadding.Divider:
                    padding = new Padding(borderWidth + OvtrOvH62My, borderWidth + DividerThickness,
                        borderWidth + OvtrOvH62My, 0);
                    break;

                case BarPadding.Corner:
                    padding = new Padding(borderWidth + BottomRightCornerFlag, borderWidth + EdgeInsetY,
                        borderWidth + BottomRightCornerFlag, 0);
                    break;
            }

            return padding;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override GraphicsPath GetTabBorderPath(PaintContext tabControl, Rectangle bounds,
            SeparatorInfo borderSides, BarOrientation renderMode, RenderContext location,
            BarPadding renderedTab)
        {
            // Both arguments are dereferenced in the call below, so each is checked before any
            // path is built.
            if (tabControl == null)
                throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
            if (borderSides == null)
                throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252932));

            // The third argument is false here, while DrawTabBorder passes true. The last argument
            // is true only when the border's graphics hint for this location is HighQuality.
            return CreateRoundedPath(tabControl.Control.RightToLeft, location, false,
                bounds, borderSides.GetBorderWidth(location), renderedTab, renderMode, borderSides.GetBorderGraphicsHint(location) == GraphicsHint.HighQuality);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override GraphicsPath GetTabBackPath(PaintContext tabControl, Rectangle bounds, SeparatorInfo border, BarOrientation renderMode, RenderContext location, BarPadding renderedTab)
        {
            if (tabControl == null)
                throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
            if (border == null)
                throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252932));

            // Builds exactly the same outline as GetTabBorderPath from the same inputs, so the
            // background fill and the border share one shape.
            return
                CreateRoundedPath(tabControl.Control.RightToLeft, location, false, bounds, border.GetBorderWidth(location), renderedTab,
                    renderMode, (border.GetBorderGraphicsHint(location) == GraphicsHint.HighQuality));
        }

        #endregion

        #region Public Methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void DrawTabBorder(PaintContext tabControl,
            Rectangle bounds, SeparatorInfo border, BarOrientation renderMode,
            RenderContext location, BarPadding renderedTab)
        {
            if (tabControl == null)
                throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
            if (border == null)
                throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252932));

            // An empty or negative size draws nothing, and returns before any paint scope is
            // created.
            if (bounds.Width <= 0 || bounds.Height <= 0)
                return;

            // The scope is created inside the try, so the finally disposes it only if construction
            // succeeded.
            BorderPaintScope paintScope = null;

            try
            {
                // The scope receives the location's graphics hint before any drawing, and it is
                // disposed in the finally even if painting throws.
                paintScope = new BorderPaintScope(tabControl.Graphics, border.GetBorderGraphicsHint(location));

                int borderWidth = border.GetBorderWidth(location);

                // A zero or negative width skips all stroking, although the paint scope is still
                // created and disposed.
                if (borderWidth > 0)
                {
                    using (GraphicsPath borderPath = CreateRoundedPath(tabControl.Control.RightToLeft, location, true,
                        bounds, borderWidth, renderedTab, renderMode, border.GetBorderGraphicsHint(location) == GraphicsHint.HighQuality))
                    {
                        // The gradient is laid out over bounds aligned according to the border's
                        // colour-align setting, which may differ from the tab rectangle itself.
                        Rectangle fillRectangle = tabControl.GetAlignedBounds(border.GetBorderColorAlign(location),
                        bounds);

                        // The brush blends the two border colours using the configured style and
                        // angle, and takes renderMode into account.
                        using (Brush fillBrush =
                        CreateBrush(fillRectangle, border.GetBorderColor1(location),
                            border.GetBorderColor2(location),
                        border.GetBorderColorStyle(location), border.GetBorderColorAngle(location), renderMode))
                        {
                            // The pen is as wide as the border, and both pen and brush are
                            // released once the stroke is drawn.
                            using (Pen borderPen = new Pen(fillBrush, borderWidth))
                            {
                                tabControl.GetGraphics().DrawPath(borderPen, borderPath);
                            }
                        }

                        // render the border image
                        Image image =
                        border.GetBorderImage(location);
                        // The image pass runs only when IsImageValid accepts the image, and it
                        // strokes the same path over the colour stroke just drawn.
                        if (IsImageValid(image))
                        {
                            // The image brush is placed using the image-align setting, which is
                            // independent of the colour alignment.
                            Rectangle adjustedImageRectangle =
                            tabControl.GetImageBounds(border.GetBorderImageAlign(location), bounds);

                            // The pen width matches the colour stroke, so the image covers the
                            // same band along the outline.
                            using (Pen imagePen =
                            new Pen(CreateImageBrush(adjustedImageRectangle, image,
                            border.GetBorderImageStyle(location)),
                            borderWidth))
                            {
                                tabControl.GetGraphics().DrawPath(imagePen, borderPath);
                            }
                        }
                    }
                }
            }
            finally
            {
                // The null check covers an exception thrown by the BorderPaintScope constructor,
                // when there is nothing to dispose.
                if (paintScope != null)
                {
                    ((IDisposable)paintScope).Dispose();
                }
            }
        }

        #endregion
    }
}
