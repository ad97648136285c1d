/*
 * Paints ribbon element backgrounds, separators and the check box, radio button and drop-down
 * glyphs for a ribbon button renderer. DrawRibbonBack asks the color table which background style
 * applies to the element's state and hands off to the matching painter, passing the caller's
 * resource in and returning the painter's result. The separator routine paints a back area through
 * the host's back drawer and then a border, and each one can be turned off by its own draw mode.
 * The check box and radio button methods come in size/draw pairs that prefer an image supplied by
 * the control and fall back to the visual-styles glyph renderers.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace RibbonRendering
{
    public partial class RibbonButtonRenderer : RibbonRendererBase
    {
        /// <summary>
        /// Picks a painter from the style that the color table reports for the state and returns
        /// that painter's disposable result; the Solid, None and unknown styles return null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IDisposable DrawRibbonBack(ButtonElement element, GraphicsContext context, Rectangle bounds, RibbonElementState state, RibbonColorTable colorTable, BorderSide side, bool expanded, IDisposable resource)
        {
            // The contextual flag is read before it is cleared, so the item-back painters still
            // receive it as isContextual while the color table sees the state without it; for
            // example, Hot|Contextual is looked up as plain Hot.
            bool isContextual = (state & RibbonElementState.Contextual) == RibbonElementState.Contextual;
            if (isContextual)
            {
                state &= ~RibbonElementState.Contextual;
            }
            // The style depends on the cleaned state, so one element can use different painters as
            // it moves between states.
            BackgroundStyle style = colorTable.GetRibbonBackColorStyle(state);
            switch (style)
            {
                // Solid fills the bounds with the first back color for the state; the brush is
                // disposed when the using block ends, and there is no resource to return.
                case BackgroundStyle.Solid:
                    using (SolidBrush brush = new SolidBrush(colorTable.GetRibbonBackColor1(state)))
                    {
                        FillBounds(context.GetGraphics(), brush, bounds);
                    }
                    return null;
                case BackgroundStyle.Gradient:
                    return (IDisposable)PaintGradientBack(this, context, bounds, state, colorTable, resource);
                case BackgroundStyle.Glass:
                    return PaintGlassBack(context, bounds, state, colorTable, resource);
                case BackgroundStyle.Vista:
                    return PaintVistaBack(context, bounds, state, colorTable, resource);
                case BackgroundStyle.Office:
                    return PaintOfficeBack(context, bounds, state, colorTable, resource);
                case BackgroundStyle.TitleBar:
                    return (IDisposable)PaintTitleBar(this, context, bounds, state, colorTable, resource);
                case BackgroundStyle.StatusBar:
                    return PaintStatusBar(context, bounds, state, colorTable, resource);
                case BackgroundStyle.MenuItem:
                    return (IDisposable)PaintMenuItem(this, context, bounds, state, colorTable, expanded, resource);
                case BackgroundStyle.MenuButton:
                    return PaintMenuButton(context, bounds, state, colorTable, expanded, resource);
                case BackgroundStyle.ApplicationButton:
                    return PaintApplicationButton(element, context, bounds, state, colorTable, resource);
                case BackgroundStyle.Scroll:
                    return (IDisposable)PaintScrollBack(this, context, bounds, state, colorTable, resource);
                case BackgroundStyle.SpacedHorizontal:
                    // The horizontal spacing comes from the renderer's spacingOffsetX field rather
                    // than from a parameter; SpacedVertical below uses spacingOffsetY in the same
                    // way.
                    return (IDisposable)PaintSpacedHorizontal(this, context, bounds, state, colorTable, spacingOffsetX, resource);
                case BackgroundStyle.SeparatorBack:
                    return (IDisposable)PaintSeparatorBack(this, context, bounds, state, colorTable, resource);
                case BackgroundStyle.Separator:
                    return DrawSeparator2(context, bounds, state, colorTable, resource);
                case BackgroundStyle.SpacedVertical:
                    return PaintSpacedVertical(context, bounds, state, colorTable, spacingOffsetY, resource);
                case BackgroundStyle.Frame:
                    // Frame and FrameRounded share PaintRoundedFrame: Frame passes false, false
                    // and FrameRounded passes true, true.
                    return PaintRoundedFrame(context, bounds, state, colorTable, false, false, resource);
                case BackgroundStyle.ItemBack:
                    // The three trailing flags follow the case name. ItemBack passes false, false,
                    // false; ItemBackHotChecked passes true, false, true; ItemBackPressedChecked
                    // passes false, true, true. The plain Hot and Pressed cases go to
                    // DrawButtonBackground instead, with the same pattern of flags.
                    return (IDisposable)PaintItemBack(this, isContextual, context, bounds, state, colorTable, resource, false, false, false);
                case BackgroundStyle.ItemBackHot:
                    return DrawButtonBackground(isContextual, context, bounds, state, colorTable, resource, true, false, false);
                case BackgroundStyle.ItemBackHotChecked:
                    return (IDisposable)PaintItemBack(this, isContextual, context, bounds, state, colorTable, resource, true, false, true);
                case BackgroundStyle.ItemBackPressed:
                    return DrawButtonBackground(isContextual, context, bounds, state, colorTable, resource, false, true, false);
                case BackgroundStyle.ItemBackPressedChecked:
                    return (IDisposable)PaintItemBack(this, isContextual, context, bounds, state, colorTable, resource, false, true, true);
                case BackgroundStyle.FrameHot:
                    return (IDisposable)PaintHotFrame(this, context, bounds, state, colorTable, true, false, resource);
                case BackgroundStyle.FrameRounded:
                    return PaintRoundedFrame(context, bounds, state, colorTable, true, true, resource);
                case BackgroundStyle.Outline:
                    return DrawOutline(context, bounds, state, colorTable, resource);
                case BackgroundStyle.ButtonBack:
                    return PaintButtonBackground(context, bounds, state, colorTable, false, false, resource);
                case BackgroundStyle.ButtonBackPressed:
                    return PaintButtonBackground(context, bounds, state, colorTable, true, false, resource);
                case BackgroundStyle.PanelRaised:
                    return (IDisposable)PaintRaisedPanel(this, context, bounds, state, colorTable, resource, true);
                case BackgroundStyle.PanelFlat:
                    return PaintFlatPanel(context, bounds, state, colorTable, resource, false);
                case BackgroundStyle.Panel:
                    return PaintRibbonPanel(context, bounds, state, colorTable, resource);
                case BackgroundStyle.RibbonGroup:
                    return PaintRibbonGroup(element, context, bounds, state, colorTable, side, resource);
                case BackgroundStyle.Button:
                    return PaintButton(element, context, bounds, state, colorTable, side, resource);
                case BackgroundStyle.SplitButton:
                    return (IDisposable)PaintSplitButton(this, element, context, bounds, state, colorTable, side, resource, true);
                case BackgroundStyle.GroupButton:
                    return BeginGroupPaint(element, context, bounds, state, colorTable, side, resource, false);
                case BackgroundStyle.ButtonDropDown:
                    return PaintButtonDropDown(element, context, bounds, state, colorTable, side, resource);
                case BackgroundStyle.ToggleButton:
                    // Both toggle cases call the same painter, and only the final flag differs:
                    // false for ToggleButton and true for ToggleButtonChecked.
                    return (IDisposable)PaintToggleButton(this, element, context, bounds, state, colorTable, side, resource, false);
                case BackgroundStyle.ToggleButtonChecked:
                    return (IDisposable)PaintToggleButton(this, element, context, bounds, state, colorTable, side, resource, true);
                case BackgroundStyle.ButtonNoElement:
                    return DrawButton(context, bounds, state, colorTable, side, resource);
                case BackgroundStyle.DropDownVertical:
                    // Vertical and horizontal drop-downs share PaintDropDown, and the trailing
                    // flag selects the vertical variant.
                    return (IDisposable)PaintDropDown(this, context, bounds, state, colorTable, side, resource, true);
                case BackgroundStyle.DropDownHorizontal:
                    return (IDisposable)PaintDropDown(this, context, bounds, state, colorTable, side, resource, false);
                case BackgroundStyle.ButtonFace:
                    return PaintButtonFace(element, context, bounds, state, colorTable, side, resource);
                // None paints nothing, and so does any style that no case lists.
                case BackgroundStyle.None:
                    return null;
                default:
                    return null;
            }
        }

        /// <summary>
        /// The element is not forwarded. The painter receives both the context's own color table
        /// and the main color table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IDisposable DrawRibbonTabContextTitle(ButtonElement element, GraphicsContext context, Rectangle bounds, RibbonColorTable contextColors, RibbonColorTable colorTable, IDisposable resource)
        {
            return (IDisposable)PaintContextTitle(this, context, bounds, contextColors, colorTable, resource);
        }

        /// <summary>
        /// The application button is drawn by the tab painter, with its flag set to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IDisposable DrawRibbonApplicationButton(ButtonElement element, GraphicsContext context, Rectangle bounds, RibbonElementState state, RibbonColorTable colorTable, IDisposable resource)
        {
            return PaintRibbonTab(element, context, bounds, state, colorTable, false, resource);
        }

        /// <summary>
        /// The application tab takes explicit start and end colors instead of reading them from a
        /// color table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IDisposable DrawRibbonApplicationTab(ButtonElement element, GraphicsContext context, Rectangle bounds, RibbonElementState state, Color startColor, Color endColor, IDisposable resource)
        {
            return (IDisposable)PaintApplicationTab(this, element, context, bounds, state, startColor, endColor, resource);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DrawRibbonClusterEdge(ButtonElement element, GraphicsContext context, Rectangle bounds, BackStyleProvider backStyle, RibbonElementState state)
        {
            // Fills the whole bounds with the single back color for the state. Nothing is
            // returned, so no resource carries over to later calls.
            using (SolidBrush brush = new SolidBrush(GetBackColor(backStyle, state)))
            {
                context.GetGraphics().FillRectangle(brush, bounds);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DrawSeparator(GraphicsContext context, Rectangle bounds, BackStyleProvider backStyle, BorderElement border, Orientation orientation, RibbonElementState state, bool inMenu)
        {
            // Each null argument throws ArgumentNullException, with a message taken from the
            // string table.
            if (context == null)
            {
                throw new ArgumentNullException(StringTable.GetString(219538));
            }
            if (backStyle == null)
            {
                throw new ArgumentNullException(StringTable.GetString(219602));
            }
            if (border == null)
            {
                throw new ArgumentNullException(StringTable.GetString(219628));
            }
            // The back is painted only when its draw mode for this state is Auto. The border check
            // further down runs either way.
            if (backStyle.GetBackDraw(state) == DrawMode.Auto)
            {
                // A horizontal separator treats its top edge as the border side, and a vertical
                // one uses its left edge.
                BorderSide side = (orientation == Orientation.Horizontal) ? BorderSide.Top : BorderSide.Left;
                // The path comes from the border renderer. The try/finally disposes it even if the
                // padding lookup or DrawBack throws.
                GraphicsPath path = ((BorderRenderer)GetBorderRenderer(context.GetRendererHost())).GetBackPath(context, bounds, border, side, state);
                try
                {
                    Padding padding = ((BorderRenderer)GetBorderRenderer(GetRendererHostOf(context))).GetBorderRawPadding(border, state, side);
                    // The bounds are shrunk by the border's raw padding on that side, so the back
                    // is painted inside the border area.
                    Rectangle backBounds = DeflateBounds(side, bounds, padding);
                    BorderSide backSide = (orientation == Orientation.Horizontal) ? BorderSide.Top : BorderSide.Left;
                    ((BackDrawer)GetBackDrawer(context.GetRendererHost())).DrawBack(context, backBounds, path, backStyle, backSide, state, null);
                }
                finally
                {
                    if (path != null)
                    {
                        DisposePath(path);
                    }
                }
            }
            // The border is drawn only in Auto mode. This step is reached whether or not the back
            // was painted.
            if (border.GetBorderDraw(state) != DrawMode.Auto)
            {
                return;
            }
            BorderSide borderSide = (orientation == Orientation.Horizontal) ? BorderSide.Top : BorderSide.Left;
            DrawBorder(GetBorderRenderer(context.GetRendererHost()), context, bounds, border, borderSide, state);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Size GetCheckBoxPreferredSize(ILayoutContext layout, ControlElement control, bool enabled, CheckState checkState, bool hot, bool pressed)
        {
            // Validates the layout and the control before either is used.
            if (layout == null)
            {
                throw new ArgumentNullException(StringTable.GetString(219538));
            }
            if (control == null)
            {
                throw new ArgumentNullException(StringTable.GetString(219584));
            }
            // An image supplied by the control takes priority, and its pixel size is returned as
            // is.
            Image image = control.GetCheckBoxImage(enabled, checkState, hot, pressed);
            if (image != null)
            {
                return image.Size;
            }
            // Without an image, the flags are mapped to a CheckBoxState, and the glyph size is
            // measured with the layout's Graphics.
            CheckBoxState glyphState = ResolveCheckBoxState(enabled, checkState, hot, pressed);
            return CheckBoxRenderer.GetGlyphSize(layout.GetGraphics(), glyphState);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DrawCheckBox(GraphicsContext context, Rectangle bounds, ControlElement control, bool enabled, CheckState checkState, bool hot, bool pressed)
        {
            if (context == null)
            {
                throw new ArgumentNullException(StringTable.GetString(219538));
            }
            if (control == null)
            {
                throw new ArgumentNullException(StringTable.GetString(219584));
            }
            // The control's image, if any, replaces the themed glyph.
            Image image = (Image)GetCheckBoxImageOf(control, enabled, checkState, hot, pressed);
            if (image != null)
            {
                // Centers the image in the bounds using integer division. A width of 21 and an
                // image of 16 give an offset of 2, and an image wider than the bounds gives a
                // negative offset, so the image overhangs on both sides.
                int offsetX = (bounds.Width - image.Width) / 2;
                int offsetY = (bounds.Height - GetImageHeight(image)) / 2;
                DrawImageScaled(GetGraphicsOf(context), image, bounds.X + offsetX, bounds.Y + offsetY, image.Width, image.Height);
                return;
            }
            CheckBoxState glyphState = GetCheckBoxState(enabled, checkState, hot, pressed);
            // Unlike the image path, the glyph is drawn at the top-left corner of the bounds and
            // is not centered.
            CheckBoxRenderer.DrawCheckBox((Graphics)GetGraphicsOf(context), bounds.Location, glyphState);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Size GetRadioButtonPreferredSize(ILayoutContext layout, ControlElement control, bool enabled, bool isChecked, bool hot, bool pressed)
        {
            // Follows the check box sizing: the control's image wins, otherwise the themed glyph
            // is measured.
            Image image = control.GetRadioButtonImage(enabled, isChecked, hot, pressed);
            if (image != null)
            {
                return GetImageSize(image);
            }
            // Maps the four flags to a RadioButtonState and measures the glyph with the layout's
            // Graphics.
            RadioButtonState glyphState = ResolveRadioState(enabled, isChecked, hot, pressed);
            return RadioButtonRenderer.GetGlyphSize(layout.GetGraphics(), glyphState);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DrawRadioButton(GraphicsContext context, Rectangle bounds, ControlElement control, bool enabled, bool isChecked, bool hot, bool pressed)
        {
            if (context == null)
            {
                throw new ArgumentNullException(StringTable.GetString(219538));
            }
            if (control == null)
            {
                throw new ArgumentNullException(StringTable.GetString(219584));
            }
            Image image = control.GetRadioButtonImage(enabled, isChecked, hot, pressed);
            if (image != null)
            {
                // Centers the image in the same way as DrawCheckBox: bounds of 20×20 and an image
                // of 12×12 give offsets of 4 and 4.
                int offsetX = (bounds.Width - image.Width) / 2;
                int offsetY = (bounds.Height - GetImageHeight(image)) / 2;
                ((Graphics)GetGraphicsOf(context)).DrawImage(image, bounds.X + offsetX, bounds.Y + offsetY, GetImageWidth(image), image.Height);
                return;
            }
            RadioButtonState glyphState = ResolveRadioState(enabled, isChecked, hot, pressed);
            // The glyph is placed at bounds.Location, with no centering.
            RadioButtonRenderer.DrawRadioButton(context.GetGraphics(), bounds.Location, glyphState);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Size GetDropDownButtonPreferredSize(ILayoutContext layout, ControlElement control, RibbonElementState state, BorderSide direction)
        {
            // With no image, the size stays Size.Empty, which is 0×0.
            Image image = control.GetDropDownButtonImage(state);
            Size size = Size.Empty;
            if (image != null)
            {
                size = image.Size;
            }
            // For a drop-down that points left or right, width and height are swapped. A 7×4 image
            // reports 4×7, and an empty size stays empty.
            if (direction == BorderSide.Left || direction == BorderSide.Right)
            {
                size = new Size(size.Height, size.Width);
            }
            return size;
        }
    }
}
