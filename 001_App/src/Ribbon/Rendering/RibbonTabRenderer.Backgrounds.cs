/*
 * Paints ribbon backgrounds and draws separators, check boxes and radio buttons for the ribbon tab
 * renderer, and measures those glyphs. DrawRibbonBack asks the color scheme for a back-color style
 * for the given render context and routes the call to the matching painter, returning that
 * painter's IDisposable, or null after a plain solid fill. Check box and radio button drawing
 * prefer an image supplied by the BaseRenderer, centered in the target rectangle, and fall back to
 * the Windows Forms CheckBoxRenderer and RadioButtonRenderer glyphs when no image is given.
 * Separator drawing fills a border-shaped path and then draws the border, and each step is gated
 * by its own draw mode for the current render context.
 */
namespace Ribbon.Rendering
{
    using Styles3;
    using TextDrawing;
    using PaletteInterfaces;
    using RibbonDrawStates;
    using LayoutContexts;
    using PaintContexts;
    using RibbonBackColors;
    using RibbonColorTables;
    using BorderStyles;
    using System;
    using ElementRenderers;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;

    public partial class RibbonTabRenderer: RendererBase
    {
        /// <summary>
        /// 绘制富客户端菜单条背景
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IDisposable DrawRibbonBack(ControlState a, PaintContext b, Rectangle c, Styling4.RenderContext d, RibbonColorScheme e, BarOrientation l, bool o, IDisposable x)
        {
            // Records whether FocusOverride was set; only the PanelFrame family of painters
            // receives this flag.
            bool y = false;
            if ((d & Styling4.RenderContext.FocusOverride) == Styling4.RenderContext.FocusOverride)
            {
                // The flag is cleared before the style lookup, so the scheme sees the context
                // without it, and every painter below also receives the cleared value of d.
                d &= ~Styling4.RenderContext.FocusOverride;
                y = true;
            }

            // The style alone picks the branch; the control state, orientation and flag o only
            // matter to the painters that are handed them.
            BackColorStyle f = e.GetRibbonBackColorStyle(d);
            switch (f)
            {
                case BackColorStyle.Solid:
                    {
                        // Solid styles fill c with the scheme's first back color for d; the brush
                        // is disposed in the finally block even if the fill throws, and the method
                        // then returns null.
                        SolidBrush brush = new SolidBrush(e.GetRibbonBackColor1(d));
                        try
                        {
                            b.NJvqDdT5Co7().FillRectangle(brush, c);
                        }
                        finally
                        {
                            if (brush != null)
                            {
                                brush.Dispose();
                            }
                        }
                    }
                    break;
                // Styles with no case, like Empty, paint nothing and return null.
                default:
                    break;
                case BackColorStyle.RibbonBackground:
                    // x is passed on unchanged to each painter, and the painter's return value
                    // becomes this method's result.
                    return this.PaintRibbonBackground(b, c, d, e, x);
                case BackColorStyle.GroupFrame:
                    return this.PaintRibbonGroupFrame(b, c, d, e, x);
                case BackColorStyle.GroupFrameInner:
                    return this.gon3HdptqFh(b, c, d, e, x);
                case BackColorStyle.ApplicationButton:
                    return (IDisposable)uNkAm9IGFbIjwXq47ju6(this, b, c, d, e, x);
                case BackColorStyle.ApplicationTab:
                    return this.Xs73HBqhv1d(b, c, d, e, x);
                case BackColorStyle.ApplicationTabAlternate:
                    return (IDisposable)qU1vpLIGu16kcCyiGLbt(this, b, c, d, e, x);
                case BackColorStyle.RibbonButtonPaint:
                    // The flag o reaches only the RibbonButtonPaint and RibbonTabPaint painters.
                    return this.PaintRibbonButton(b, c, d, e, o, x);
                case BackColorStyle.RibbonTabPaint:
                    return this.PaintRibbonTab(b, c, d, e, o, x);
                case BackColorStyle.ApplicationTabContext:
                    // The control state a is forwarded only to the context, tab, element and
                    // tab-content painters; the orientation l goes to the tab, element, cached and
                    // tab-content painters.
                    return (IDisposable)Un9o4CIGPumNAR15XP31(this, a, b, c, d, e, x);
                case BackColorStyle.GradientBackground:
                    return this.PaintGradientBackground(b, c, d, e, x);
                case BackColorStyle.GradientSplit:
                    // GradientSplit additionally passes the member SBarOdLcW2n, while SplitButton
                    // below passes GradientOffset.
                    return (IDisposable)T3hBw3IG12ZE6iGLQcDC(this, b, c, d, e, SBarOdLcW2n, x);
                case BackColorStyle.ButtonContext:
                    return (IDisposable)GQeVb2IGREBq2VTCfWJC(this, b, c, d, e, x);
                case BackColorStyle.FlatButton:
                    return this.PaintFlatButton(b, c, d, e, x);
                case BackColorStyle.SplitButton:
                    return this.PaintSplitButton(b, c, d, e, GradientOffset, x);
                case BackColorStyle.BorderOutline:
                    return this.DrawBorderOutline(b, c, d, e, false, false, x);
                case BackColorStyle.PanelFrame:
                    // The three trailing flags follow the case names: the first is set for the
                    // tracking variants, the second for the pressed variants and the third for the
                    // checked variants, so PanelFramePressedChecked passes false, true, true.
                    return this.DrawPanelFrame(y, b, c, d, e, x, false, false, false);
                case BackColorStyle.PanelFrameTracking:
                    return this.DrawPanelFrame(y, b, c, d, e, x, true, false, false);
                case BackColorStyle.PanelFrameTrackingChecked:
                    return this.DrawPanelFrame(y, b, c, d, e, x, true, false, true);
                case BackColorStyle.PanelFramePressed:
                    return this.DrawPanelFrame(y, b, c, d, e, x, false, true, false);
                case BackColorStyle.PanelFramePressedChecked:
                    return (IDisposable)hC5jWyIGHguvt0Zkgv8m(this, y, b, c, d, e, x, false, true, true);
                case BackColorStyle.BorderTracking:
                    // Border painters differ only in two flags: BorderOutline passes false, false,
                    // BorderTracking true, false, and BorderOutlineFull true, true.
                    return (IDisposable)hAxrsZIGhC18j8fQ6k1e(this, b, c, d, e, true, false, x);
                case BackColorStyle.BorderOutlineFull:
                    return this.DrawBorderOutline(b, c, d, e, true, true, x);
                case BackColorStyle.TabBackground:
                    return this.PaintTabBackground(b, c, d, e, x);
                case BackColorStyle.RibbonTab:
                    return this.DrawRibbonTab(b, c, d, e, false, false, x);
                case BackColorStyle.RibbonTabTracking:
                    return this.DrawRibbonTab(b, c, d, e, true, false, x);
                case BackColorStyle.ButtonSelected:
                    // ButtonSelected and Button share one painter and differ only in the trailing
                    // flag.
                    return (IDisposable)kgPNg0IGOkYxpHfcM2JF(this, b, c, d, e, x, true);
                case BackColorStyle.Button:
                    return (IDisposable)kgPNg0IGOkYxpHfcM2JF(this, b, c, d, e, x, false);
                case BackColorStyle.RibbonButton:
                    return this.DrawRibbonButton(b, c, d, e, x);
                case BackColorStyle.Tab:
                    return this.PaintTab(a, b, c, d, e, l, x);
                case BackColorStyle.Element:
                    return this.DrawRibbonElement(a, b, c, d, e, l, x);
                case BackColorStyle.TabContentHighlight:
                    // TabContentHighlight passes true explicitly, TabContent passes false, and
                    // TabContentPlain uses the overload without the flag.
                    return this.PaintTabContent(a, b, c, d, e, l, x, true);
                case BackColorStyle.TabContent:
                    return (IDisposable)VHuvxxIGjJRZq8u3n9kZ(this, a, b, c, d, e, l, x, false);
                case BackColorStyle.TabContentPlain:
                    return this.PaintTabContent(a, b, c, d, e, l, x);
                case BackColorStyle.TabPaint:
                    return this.BeginTabPaint(a, b, c, d, e, l, x, false);
                case BackColorStyle.TabPaintHighlight:
                    return this.BeginTabPaint(a, b, c, d, e, l, x, true);
                case BackColorStyle.TabCached:
                    return (IDisposable)fcD0xYIGofqFYA5qyLTU(this, b, c, d, e, l, x);
                case BackColorStyle.CachedBackground:
                    // CachedBackground and CachedBackgroundPlain differ only in the final flag.
                    return this.GetCachedBackground(b, c, d, e, l, x, true);
                case BackColorStyle.CachedBackgroundPlain:
                    return this.GetCachedBackground(b, c, d, e, l, x, false);
                case BackColorStyle.TabContext:
                    return (IDisposable)xioSOWIG88wPTFolWA8G(this, a, b, c, d, e, l, x);
                case BackColorStyle.Empty:
                    break;
            }

            // Reached after a Solid fill, for Empty and for any style without a case.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IDisposable DrawRibbonTabContextTitle(ControlState a, PaintContext b, Rectangle c, RibbonColorTable d, RibbonColorScheme e, IDisposable l)
        {
            // Forwards to uX3T15IGWfjlflumRwFI with the color table d; the control state a is not
            // passed on.
            return (IDisposable)uX3T15IGWfjlflumRwFI(this, b, c, d, e, l);
        }

        /// <Comment>应是绘制富客户端菜单按钮</Comment>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IDisposable DrawRibbonApplicationButton(ControlState a, PaintContext b, Rectangle c, Styling4.RenderContext d, RibbonColorScheme e, IDisposable l)
        {
            // Keeps the control state and passes false for the painter's flag.
            return this.DrawRibbonButtonContext(a, b, c, d, e, false, l);
        }

        /// <Comment>应是绘制富客户端菜单选项页</Comment>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IDisposable DrawRibbonApplicationTab(ControlState a, PaintContext b, Rectangle c, Styling4.RenderContext d, Color e, Color l, IDisposable o)
        {
            // The two colors e and l are handed straight to DrawButtonBody.
            return this.DrawButtonBody(a, b, c, d, e, l, o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DrawRibbonClusterEdge(ControlState a, PaintContext b, Rectangle c, BackgroundProperties.IBackgroundStyle d, Styling4.RenderContext e)
        {
            // Cluster edges are always a flat fill of the style's first back color for the context
            // e; the brush is disposed in finally.
            SolidBrush l = new SolidBrush(d.GetBackColor1(e));

            try
            {
                b.NJvqDdT5Co7().FillRectangle(l, c);
            }
            finally
            {
                if (l != null)
                {
                    l.Dispose();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DrawSeparator(PaintContext d, Rectangle e, BackgroundProperties.IBackgroundStyle f, SeparatorInfo g, Orientation h, Styling4.RenderContext i, bool l)
        {
            BarOrientation j;
            // Throws ArgumentNullException for d, f or g, checked in that order, before anything
            // is painted.
            if (d == null)
            {
                throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
            }
            else
            {
                if (f == null)
                {
                    throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252950));
                }
                else
                {
                    if (g == null)
                    {
                        throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252976));
                    }
                    else
                    {
                        // The background step runs only when f reports BackDrawMode.True for
                        // context i; the border step below is decided independently by g.
                        if (f.GetBackDraw(i) == Chrome.BackDrawMode.True)
                        {
                            // A horizontal separator is treated as a top border, and any other
                            // orientation as a left border.
                            j = h == Orientation.Horizontal ? BarOrientation.Top : BarOrientation.Left;
                            // The border-shaped path comes from the standard border renderer for
                            // rectangle e and separator g; it is disposed in finally even if the
                            // fill throws.
                            GraphicsPath graphicsPath = (GraphicsPath)UFnyL0IGSjVKG3yNRRVZ(d.k0YqDZ2vUwq().RenderStandardBorder, d, e, g, j, i);
                            Rectangle r;
                            try
                            {
                                // r is derived from the side j, the rectangle e and the border's
                                // raw padding for context i, so the background area depends on the
                                // border metrics.
                                Padding rawPadding = d.k0YqDZ2vUwq().RenderStandardBorder.GetBorderRawPadding(g, i, j);
                                r = Utilities.ContextChecks.qQAIPD9Vefs(j, e, rawPadding);
                                BarOrientation border = h == Orientation.Horizontal ? BarOrientation.Top : BarOrientation.Left;
                                // Fills using the path, the rectangle r and the background style f
                                // for the same side; the last argument is null.
                                YmRse8IGp5u8jwXWDhv4(d6Qf2MIGXp2FLyZ5oUMe(d.k0YqDZ2vUwq()), d, r, graphicsPath, f, border, i, null);
                            }
                            finally
                            {
                                if (graphicsPath != null)
                                    graphicsPath.Dispose();
                            }
                        }
                        // Drawn after the background so the border paints over it.
                        if (g.GetBorderDraw(i) == Chrome.BackDrawMode.True)
                        {
                            BarOrientation border = h == Orientation.Horizontal ? BarOrientation.Top : BarOrientation.Left;
                            d.k0YqDZ2vUwq().RenderStandardBorder.DrawBorder(d, e, g, border, i);
                        }
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Size GetCheckBoxPreferredSize(LayoutContext a, BaseRenderer b, bool c, CheckState d, bool e, bool l)
        {
            // Both the layout context and the renderer are required; either null throws
            // ArgumentNullException.
            bool o = a is null;
            if(o)
            {
                throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
            }
            else
            {
                bool x = b is null;
                if(x)
                {
                    throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252932));
                }
                else
                {
                    // An image from the renderer wins, and its size is returned as-is.
                    Image image = b.GetCheckBoxImage(c, d, e, l);
                    bool y = image != null;
                    if(y)
                    {
                        return image.Size;
                    }
                    else
                    {
                        // Without an image, the four flags are mapped to a CheckBoxState and the
                        // system glyph is measured with the layout context's graphics.
                        CheckBoxState state = GetCheckBoxVisualState(c, d, e, l);
                        return CheckBoxRenderer.GetGlyphSize(a.NJvqDdT5Co7(), state);
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DrawCheckBox(PaintContext a, Rectangle b, BaseRenderer c, bool d, CheckState e, bool l, bool o)
        {
            bool x = a is null;
            if(x)
            {
                throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
            }
            else
            {
                bool y = c is null;
                if(y)
                {
                    throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252932));
                }
                else
                {
                    Image image = c.GetCheckBoxImage(d, e, l, o);
                    bool by = image != null;
                    if(by)
                    {
                        // Centers the image with integer division: for a 20x16 rectangle and a
                        // 13x13 image the offsets are 3 and 1, and an image larger than the
                        // rectangle gets negative offsets and spills over its edges.
                        int dr = (b.Width - image.Width) / 2;
                        int @do = (b.Height - image.Height) / 2;
                        a.NJvqDdT5Co7().DrawImage(image, b.X + dr, b.Y + @do, image.Width, image.Height);
                    }
                    else
                    {
                        CheckBoxState state = this.GetCheckBoxVisualState(d, e, l, o);
                        // The system glyph is drawn at the rectangle's top-left corner, not
                        // centered.
                        CheckBoxRenderer.DrawCheckBox(a.NJvqDdT5Co7(), b.Location, state);
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Size GetRadioButtonPreferredSize(LayoutContext a, BaseRenderer b, bool c, bool d, bool e, bool l)
        {
            // Same rule as the check box: a renderer image decides the size, otherwise the system
            // glyph for the mapped state is measured.
            Image image = b.GetRadioButtonImage(c, d, e, l);
            return image != null ? image.Size : RadioButtonRenderer.GetGlyphSize(a.NJvqDdT5Co7(), this.GetRadioButtonVisualState(c, d, e, l));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DrawRadioButton(PaintContext a, Rectangle b, BaseRenderer c, bool d, bool e, bool l, bool o)
        {
            bool x = a is null;
            if(x)
            {
                throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
            }
            else
            {
                bool y = c is null;
                if(y)
                {
                    throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252932));
                }
                else
                {
                    Image image = c.GetRadioButtonImage(d, e, l, o);
                    bool @do = image != null;
                    if(@do)
                    {
                        // Same centering as the check box image, truncating odd differences.
                        int dr = (b.Width - image.Width) / 2;
                        int @as = (b.Height - image.Height) / 2;
                        a.NJvqDdT5Co7().DrawImage(image, b.X + dr, b.Y + @as, image.Width, image.Height);
                    }
                    else
                    {
                        RadioButtonState state = this.GetRadioButtonVisualState(d, e, l, o);
                        // The system radio glyph is drawn at the rectangle's top-left corner.
                        RadioButtonRenderer.DrawRadioButton(a.NJvqDdT5Co7(), b.Location, state);
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Size GetDropDownButtonPreferredSize(LayoutContext a, BaseRenderer b, Styling4.RenderContext c, BarOrientation d)
        {
            // There is no system fallback here: a missing image yields Size.Empty.
            Image image = b.GetDropDownButtonImage(c);
            Size result = image == null ? Size.Empty : image.Size;
            // Left and right orientations swap width and height, so a 12x7 image returns 7x12;
            // Size.Empty stays empty.
            if (d == BarOrientation.Left || d == BarOrientation.Right)
            {
                result = new Size(result.Height, result.Width);
            }

            return result;
        }
    }
}
