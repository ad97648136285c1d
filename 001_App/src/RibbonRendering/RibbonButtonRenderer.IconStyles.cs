/*
 * Paints fixed-size ribbon icon glyphs and the chamfered background of a ribbon button with GDI+.
 * The three icon methods draw at hard-coded pixel coordinates on the given Graphics. Two of them
 * draw mirror-image boxes whose tinted half and arrow sit at the top or the bottom. The third
 * draws a notched box with a tinted L-shaped area. Each adds a highlight frame when its
 * DrawSurface query returns true, and each disposes every pen and brush it creates before
 * returning, even if a draw call throws. PaintButtonBackground builds its pens, brushes and paths
 * into a ButtonPaintState, hands that object back to the caller as a cache, and rebuilds it only
 * when the bounds or state colors no longer match.
 */
namespace RibbonRendering
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public partial class RibbonButtonRenderer : RibbonRendererBase
    {
        /// <summary>
        /// Draws a box outlined from (33,4) to (53,27) with a two-step shadow on its right and
        /// bottom: the highlight pen runs one pixel out and the accent pen two pixels out. Inside
        /// come a gradient band on row 5, a darker band on row 6, a window-colored body, an upper
        /// tint, a dotted divider on row 15 and an upward triangle below it. The pens and brushes
        /// are nested in try/finally or using blocks, so they are disposed in reverse order of
        /// creation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawIconStyleOne(Graphics graphics, Color baseColor, Color fillColor, DrawSurface surface)
        {
            // The outline, dotted divider, arrow and highlight bracket all derive from this
            // lightened base color.
            Color lineColor = ControlPaint.Light(baseColor);
            Pen linePen = new Pen(lineColor);
            try
            {
                Pen dotPen = new Pen(lineColor);
                try
                {
                    Pen highlightPen = new Pen(HighlightColor);
                    try
                    {
                        Pen accentPen = new Pen(AccentColor);
                        try
                        {
                            // Angle 0 makes both one-row band gradients run left to right, from a
                            // very light fill tint or a darkened base into the base color.
                            using (LinearGradientBrush topBrush = new LinearGradientBrush(new Rectangle(33, 5, 20, 1), ControlPaint.LightLight(fillColor), baseColor, 0f))
                            {
                                using (LinearGradientBrush shadeBrush = new LinearGradientBrush(new Rectangle(33, 6, 20, 1), ControlPaint.Dark(baseColor), baseColor, 0f))
                                {
                                    // At 90 degrees this gradient runs top to bottom, so the tint
                                    // is densest (alpha 160) at the top of the body and thins
                                    // toward alpha 64 near the divider.
                                    using (LinearGradientBrush fillBrush = new LinearGradientBrush(new Rectangle(34, 6, 19, 10), Color.FromArgb(160, fillColor), Color.FromArgb(64, fillColor), 90f))
                                    {
                                        using (LinearGradientBrush arrowBrush = new LinearGradientBrush(new Rectangle(39, 40, 8, 4), lineColor, Color.FromArgb(175, lineColor), 90f))
                                        {
                                            graphics.DrawLine(linePen, 33, 4, 53, 4);
                                            graphics.DrawLine(linePen, 53, 4, 53, 27);
                                            graphics.DrawLine(linePen, 53, 27, 33, 27);
                                            graphics.DrawLine(linePen, 33, 27, 33, 4);
                                            graphics.DrawLine(highlightPen, 34, 28, 54, 28);
                                            graphics.DrawLine(highlightPen, 54, 5, 54, 28);
                                            graphics.DrawLine(accentPen, 35, 29, 55, 29);
                                            graphics.DrawLine(accentPen, 55, 6, 55, 29);
                                            graphics.FillRectangle(topBrush, 34, 5, 19, 1);
                                            graphics.FillRectangle(shadeBrush, 34, 6, 19, 1);
                                            // The opaque window-colored body is painted before the
                                            // translucent tint, so the tint blends with the window
                                            // color and not with whatever was underneath.
                                            graphics.FillRectangle(SystemBrushes.Window, 34, 7, 19, 20);
                                            graphics.FillRectangle(fillBrush, 34, 7, 19, 9);
                                            // The dash style is set only here because dotPen draws
                                            // nothing but the divider.
                                            dotPen.DashStyle = DashStyle.Dot;
                                            graphics.DrawLine(dotPen, 35, 15, 53, 15);
                                            // The triangle has its apex at (43,18) and its base on
                                            // row 23 from x=39 to 47. The closing point repeats
                                            // the first.
                                            graphics.FillPolygon(arrowBrush, new Point[] {
                                                new Point(43, 18),
                                                new Point(47, 23),
                                                new Point(39, 23),
                                                new Point(43, 18)
                                            });
                                            // A bracket open at the bottom: verticals at x=29 and
                                            // x=57 from row 0 to 23, joined along row 0. This
                                            // leaves four pixels of space on each side of the box.
                                            if (surface.IsTopHighlighted())
                                            {
                                                graphics.DrawLine(linePen, 29, 0, 29, 23);
                                                graphics.DrawLine(linePen, 57, 0, 57, 23);
                                                graphics.DrawLine(linePen, 29, 0, 57, 0);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        finally
                        {
                            if (accentPen != null)
                                accentPen.Dispose();
                        }
                    }
                    finally
                    {
                        if (highlightPen != null)
                            highlightPen.Dispose();
                    }
                }
                finally
                {
                    if (dotPen != null)
                        dotPen.Dispose();
                }
            }
            finally
            {
                if (linePen != null)
                    linePen.Dispose();
            }
        }

        /// <summary>
        /// Vertical mirror of DrawIconStyleOne, 56 rows lower. The box spans rows 60 to 83, the
        /// tint fills the lower half, the divider is on row 73 and the triangle above it points
        /// down. The highlight bracket depends on IsBottomHighlighted and is closed along the
        /// bottom instead of the top.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawIconStyleTwo(Graphics graphics, Color baseColor, Color fillColor, DrawSurface surface)
        {
            Color lineColor = ControlPaint.Light(baseColor);
            Pen linePen = new Pen(lineColor);
            try
            {
                using (Pen dotPen = new Pen(lineColor))
                {
                    Pen highlightPen = new Pen(HighlightColor);
                    try
                    {
                        Pen accentPen = new Pen(AccentColor);
                        try
                        {
                            using (LinearGradientBrush topBrush = new LinearGradientBrush(new Rectangle(33, 61, 20, 1), ControlPaint.LightLight(fillColor), baseColor, 0f))
                            {
                                using (LinearGradientBrush shadeBrush = new LinearGradientBrush(new Rectangle(33, 62, 20, 1), ControlPaint.Dark(baseColor), baseColor, 0f))
                                {
                                    // At 270 degrees the gradient runs upward, so alpha 160 lies
                                    // at the bottom of the body and alpha 64 toward the divider,
                                    // matching the tint's lower placement.
                                    using (LinearGradientBrush fillBrush = new LinearGradientBrush(new Rectangle(34, 72, 19, 11), Color.FromArgb(160, fillColor), Color.FromArgb(64, fillColor), 270f))
                                    {
                                        var arrowBrush = new LinearGradientBrush(new Rectangle(39, 66, 8, 4), lineColor, Color.FromArgb(175, lineColor), 270f);
                                        try
                                        {
                                            graphics.DrawLine(linePen, 33, 60, 53, 60);
                                            graphics.DrawLine(linePen, 53, 60, 53, 83);
                                            graphics.DrawLine(linePen, 53, 83, 33, 83);
                                            graphics.DrawLine(linePen, 33, 83, 33, 60);
                                            graphics.DrawLine(highlightPen, 34, 84, 54, 84);
                                            graphics.DrawLine(highlightPen, 54, 61, 54, 84);
                                            graphics.DrawLine(accentPen, 35, 85, 55, 85);
                                            graphics.DrawLine(accentPen, 55, 61, 55, 85);
                                            graphics.FillRectangle(topBrush, 34, 61, 19, 1);
                                            graphics.FillRectangle(shadeBrush, 34, 62, 19, 1);
                                            // The body is painted first and the tint over rows 73
                                            // to 82 afterward, so the translucent color blends
                                            // onto the window color.
                                            graphics.FillRectangle(SystemBrushes.Window, 34, 63, 19, 20);
                                            graphics.FillRectangle(fillBrush, 34, 73, 19, 10);
                                            dotPen.DashStyle = DashStyle.Dot;
                                            graphics.DrawLine(dotPen, 35, 73, 53, 73);
                                            // The apex at (43,71) lies below a base on row 67 from
                                            // x=40 to 47, so the arrow points down.
                                            graphics.FillPolygon(arrowBrush, new Point[] {
                                                new Point(43, 71),
                                                new Point(47, 67),
                                                new Point(40, 67),
                                                new Point(43, 71)
                                            });
                                            // The bracket's closed side runs along row 87, under
                                            // the box's bottom edge, with both sides rising to row
                                            // 63.
                                            if (surface.IsBottomHighlighted())
                                            {
                                                graphics.DrawLine(linePen, 29, 63, 29, 87);
                                                graphics.DrawLine(linePen, 57, 63, 57, 87);
                                                graphics.DrawLine(linePen, 29, 87, 57, 87);
                                            }
                                        }
                                        finally
                                        {
                                            if (arrowBrush != null)
                                                arrowBrush.Dispose();
                                        }
                                    }
                                }
                            }
                        }
                        finally
                        {
                            if (accentPen != null)
                                accentPen.Dispose();
                        }
                    }
                    finally
                    {
                        if (highlightPen != null)
                            highlightPen.Dispose();
                    }
                }
            }
            finally
            {
                if (linePen != null)
                    linePen.Dispose();
            }
        }

        /// <summary>
        /// Draws a box from (32,32) to (54,54) whose lower part hangs as three tabs below a
        /// dividing line on row 50: a wide tab from x=32 to 42 and two narrow ones from 42 to 48
        /// and from 48 to 54, each with cut bottom corners. The body and tabs are filled with the
        /// window color, and a translucent tint covers the body and the wide tab. A dotted line
        /// traces the tinted area, and highlight and accent pens add a right and bottom shadow with
        /// a diagonal corner.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawIconStyleThree(Graphics graphics, Color baseColor, Color fillColor, DrawSurface surface)
        {
            Color lineColor = ControlPaint.Light(baseColor);
            Pen linePen = new Pen(lineColor);
            try
            {
                using (Pen dotPen = new Pen(lineColor))
                {
                    using (Pen highlightPen = new Pen(HighlightColor))
                    {
                        Pen accentPen = new Pen(AccentColor);
                        try
                        {
                            using (LinearGradientBrush topBrush = new LinearGradientBrush(new Rectangle(32, 34, 21, 1), ControlPaint.LightLight(fillColor), baseColor, 0f))
                            {
                                var shadeBrush = new LinearGradientBrush(new Rectangle(32, 35, 21, 1), ControlPaint.Dark(baseColor), baseColor, 0f);
                                try
                                {
                                    graphics.DrawLine(linePen, 32, 32, 54, 32);
                                    graphics.DrawLine(linePen, 32, 32, 32, 53);
                                    graphics.DrawLine(linePen, 32, 53, 33, 54);
                                    graphics.DrawLine(linePen, 33, 54, 41, 54);
                                    graphics.DrawLine(linePen, 41, 54, 42, 52);
                                    graphics.DrawLine(linePen, 42, 52, 42, 50);
                                    graphics.DrawLine(linePen, 42, 50, 54, 50);
                                    graphics.DrawLine(linePen, 54, 32, 54, 53);
                                    graphics.DrawLine(linePen, 54, 53, 53, 54);
                                    graphics.DrawLine(linePen, 53, 54, 49, 54);
                                    graphics.DrawLine(linePen, 49, 54, 48, 53);
                                    graphics.DrawLine(linePen, 48, 53, 48, 50);
                                    graphics.DrawLine(linePen, 48, 53, 47, 54);
                                    graphics.DrawLine(linePen, 47, 54, 43, 54);
                                    graphics.DrawLine(linePen, 43, 54, 42, 53);
                                    // The two bands sit on rows 33 and 34, under the top edge. The
                                    // interior is then filled in five window-colored rectangles,
                                    // leaving the row-50 line and the tab dividers at x=42 and
                                    // x=48 visible.
                                    graphics.FillRectangle(topBrush, 33, 33, 21, 1);
                                    graphics.FillRectangle(shadeBrush, 33, 34, 21, 1);
                                    graphics.FillRectangle(SystemBrushes.Window, 33, 35, 21, 15);
                                    graphics.FillRectangle(SystemBrushes.Window, 33, 50, 9, 3);
                                    graphics.FillRectangle(SystemBrushes.Window, 33, 53, 9, 1);
                                    graphics.FillRectangle(SystemBrushes.Window, 43, 51, 5, 3);
                                    graphics.FillRectangle(SystemBrushes.Window, 49, 51, 5, 3);
                                    // One flat brush at alpha 64, with no gradient, tints the body
                                    // and the wide tab. It exists only around these three fills.
                                    SolidBrush fillBrush = new SolidBrush(Color.FromArgb(64, fillColor));
                                    try
                                    {
                                        graphics.FillRectangle(fillBrush, 34, 36, 19, 13);
                                        graphics.FillRectangle(fillBrush, 34, 49, 7, 3);
                                        graphics.FillRectangle(fillBrush, 35, 52, 5, 1);
                                    }
                                    finally
                                    {
                                        if (fillBrush != null)
                                            fillBrush.Dispose();
                                    }

                                    // The dotted path runs along the border of the tinted region,
                                    // just inside it.
                                    dotPen.DashStyle = DashStyle.Dot;
                                    graphics.DrawLine(dotPen, 34, 37, 34, 52);
                                    graphics.DrawLine(dotPen, 35, 52, 40, 52);
                                    graphics.DrawLine(dotPen, 40, 51, 40, 49);
                                    graphics.DrawLine(dotPen, 40, 51, 40, 48);
                                    graphics.DrawLine(dotPen, 41, 48, 53, 48);
                                    graphics.DrawLine(dotPen, 52, 47, 52, 36);
                                    graphics.DrawLine(dotPen, 35, 36, 52, 36);
                                    // The shadow: the highlight pen runs one pixel outside the
                                    // right and bottom edges and the accent pen two pixels out.
                                    // Each pair is joined by a short diagonal at the bottom-right
                                    // corner.
                                    graphics.DrawLine(highlightPen, 55, 33, 55, 53);
                                    graphics.DrawLine(accentPen, 56, 34, 56, 53);
                                    graphics.DrawLine(highlightPen, 33, 55, 53, 55);
                                    graphics.DrawLine(highlightPen, 53, 55, 55, 53);
                                    graphics.DrawLine(accentPen, 34, 56, 53, 56);
                                    graphics.DrawLine(accentPen, 53, 56, 56, 53);
                                }
                                finally
                                {
                                    if (shadeBrush != null)
                                        shadeBrush.Dispose();
                                }
                            }

                            // This runs after the band brushes are disposed but while linePen is
                            // still alive. It draws four diagonal ticks, each six pixels in x and
                            // y, at the corners of the square from (23,23) to (63,63).
                            if (surface.IsFillHighlighted())
                            {
                                graphics.DrawLine(linePen, 23, 29, 29, 23);
                                graphics.DrawLine(linePen, 57, 23, 63, 29);
                                graphics.DrawLine(linePen, 63, 57, 57, 63);
                                graphics.DrawLine(linePen, 23, 57, 29, 63);
                            }
                        }
                        finally
                        {
                            if (accentPen != null)
                                accentPen.Dispose();
                        }
                    }
                }
            }
            finally
            {
                if (linePen != null)
                    linePen.Dispose();
            }
        }

        /// <summary>
        /// Paints a button background inside bounds and returns the cache object the caller should
        /// pass back on the next call. It maps state to five colors from the color table, checks or
        /// rebuilds the cached ButtonPaintState, then paints the layers in order: background, glow,
        /// border, inner edge, outer edge, corner pixels. Each later layer draws over the earlier
        /// ones. isActive selects the inner path, the outer pen and the corner pens.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual IDisposable PaintButtonBackground(GraphicsContext context, Rectangle bounds, RibbonElementState state, RibbonColorTable colors, bool isActive, bool isFaded, IDisposable cache)
        {
            // A zero or negative size paints nothing and returns the cache untouched, neither
            // rebuilt nor disposed.
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return cache;
            }

            Color borderColor = colors.GetRibbonBackColor2(state);
            Color edgeColor = colors.GetBottomBackColor1(state);
            Color topColor = colors.GetRibbonBackColor1(state);
            Color bottomColor = colors.GetRibbonBackColor4(state);
            Color glowColor = colors.GetRibbonBackColor5(state);
            // Fading keeps the glow's RGB but forces alpha to 146, whatever alpha the color table
            // returned.
            if (isFaded)
                glowColor = Color.FromArgb(146, glowColor);

            bool rebuild = true;
            ButtonPaintState paintState;
            // An existing ButtonPaintState is reused and rebuilt only when IsStateCurrent returns
            // false for these bounds and colors. Any other cache object is disposed and replaced
            // by a new ButtonPaintState, and rebuild stays true so its graphics objects are
            // created below.
            if (cache is ButtonPaintState)
            {
                paintState = (ButtonPaintState)cache;
                rebuild = !IsStateCurrent(paintState, bounds, borderColor, edgeColor, topColor, bottomColor, glowColor);
            }
            else
            {
                if (cache != null)
                    cache.Dispose();
                paintState = new ButtonPaintState(bounds, borderColor, edgeColor, topColor, bottomColor, glowColor);
                cache = paintState;
            }

            if (rebuild)
            {
                // Dispose is called on the state before new pens, brushes and paths are assigned
                // to it. The same instance remains the cache.
                paintState.Dispose();
                GraphicsPath outlinePath = new GraphicsPath();
                GraphicsPath innerPath = new GraphicsPath();
                GraphicsPath innerBottomPath = new GraphicsPath();
                GraphicsPath outerPath = new GraphicsPath();
                // The outline is the bounds rectangle with each corner cut by a two-pixel
                // diagonal. For bounds (0,0,10,8), Right=10 and Bottom=8, so the top edge runs
                // x=2..7 on row 0 and the right edge x=9, rows 2..5. The bottom edge runs x=2..7
                // on row 7 and the left edge x=0, rows 2..5.
                outlinePath.AddLine(bounds.Left + 2, bounds.Top, bounds.Right - 3, bounds.Top);
                outlinePath.AddLine(bounds.Right - 3, bounds.Top, bounds.Right - 1, bounds.Top + 2);
                outlinePath.AddLine(bounds.Right - 1, bounds.Top + 2, bounds.Right - 1, bounds.Bottom - 3);
                outlinePath.AddLine(bounds.Right - 1, bounds.Bottom - 3, bounds.Right - 3, bounds.Bottom - 1);
                outlinePath.AddLine(bounds.Right - 3, bounds.Bottom - 1, bounds.Left + 2, bounds.Bottom - 1);
                outlinePath.AddLine(bounds.Left + 2, bounds.Bottom - 1, bounds.Left, bounds.Bottom - 3);
                outlinePath.AddLine(bounds.Left, bounds.Bottom - 3, bounds.Left, bounds.Top + 2);
                outlinePath.AddLine(bounds.Left, bounds.Top + 2, bounds.Left + 2, bounds.Top);
                // In the active state the inner edge is only this line, one pixel above the
                // outline's bottom edge.
                innerBottomPath.AddLine(bounds.Left + 2, bounds.Bottom - 2, bounds.Right - 3, bounds.Bottom - 2);
                // In the inactive state the inner edge is a U shape one pixel inside the left,
                // bottom and right sides. It stops at Top+3, so the top edge gets none.
                innerPath.AddLine(bounds.Left + 1, bounds.Top + 3, bounds.Left + 1, bounds.Bottom - 3);
                innerPath.AddLine(bounds.Left + 1, bounds.Bottom - 3, bounds.Left + 2, bounds.Bottom - 2);
                innerPath.AddLine(bounds.Left + 2, bounds.Bottom - 2, bounds.Right - 3, bounds.Bottom - 2);
                innerPath.AddLine(bounds.Right - 3, bounds.Bottom - 2, bounds.Right - 2, bounds.Bottom - 3);
                innerPath.AddLine(bounds.Right - 2, bounds.Bottom - 3, bounds.Right - 2, bounds.Top + 3);
                // The outer edge lies one pixel outside the outline, along the bottom and the
                // right side only, from the lower-left corner round to Top+3 on the right.
                outerPath.AddLine(bounds.Left, bounds.Bottom - 2, bounds.Left + 2, bounds.Bottom);
                outerPath.AddLine(bounds.Left + 2, bounds.Bottom, bounds.Right - 3, bounds.Bottom);
                outerPath.AddLine(bounds.Right - 4, bounds.Bottom, bounds.Right, bounds.Bottom - 3);
                outerPath.AddLine(bounds.Right, bounds.Bottom - 3, bounds.Right, bounds.Top + 3);

                // Equal start and end colors make this gradient draw as a solid edgeColor.
                var innerBrush = new LinearGradientBrush(bounds, edgeColor, edgeColor, 95f);
                paintState.InnerPen = new Pen(innerBrush);
                // The rectangle is widened one pixel to each side and one pixel down, so the outer
                // gradients also cover the outer path at x=Right and y=Bottom, which lie outside
                // bounds.
                Rectangle outerBounds = new Rectangle(bounds.Left - 1, bounds.Top, bounds.Width + 2, bounds.Height + 1);
                var outerBrush = new LinearGradientBrush(outerBounds, GradientStartColor, GradientEndColor, 90f);
                var outerActiveBrush = new LinearGradientBrush(outerBounds, GradientStartColor, GradientMidColor, 90f);
                paintState.OuterPen = new Pen(outerBrush);
                paintState.OuterActivePen = new Pen(outerActiveBrush);
                paintState.InnerPath = innerPath;
                paintState.InnerBottomPath = innerBottomPath;
                // The background runs top to bottom from topColor to bottomColor, shaped by
                // TopBlend. The glow below fades from glowColor to transparent under BottomBlend.
                paintState.BackgroundBrush = new LinearGradientBrush(bounds, topColor, bottomColor, 90f);
                paintState.BackgroundBrush.Blend = TopBlend;
                paintState.GlowBrush = new LinearGradientBrush(bounds, glowColor, Color.Transparent, 90f);
                paintState.GlowBrush.Blend = BottomBlend;
                paintState.OutlinePath = outlinePath;
                paintState.OuterPath = outerPath;
                paintState.BorderPen = new Pen(borderColor);
            }

            // The background is filled first. The glow is filled inside a PathClipScope built on
            // the same outline and disposed right after that single fill.
            context.GetGraphics().FillPath(paintState.BackgroundBrush, paintState.OutlinePath);
            using (PathClipScope clipScope = new PathClipScope(context.GetGraphics(), paintState.OutlinePath))
            {
                context.GetGraphics().FillPath(paintState.GlowBrush, paintState.OutlinePath);
            }

            // The border and inner edge are drawn within a GraphicsScope that ends before the
            // outer edge and corners.
            using (GraphicsScope graphicsScope = new GraphicsScope(context.GetGraphics()))
            {
                context.GetGraphics().DrawPath(paintState.BorderPen, paintState.OutlinePath);
                context.GetGraphics().DrawPath(paintState.InnerPen, isActive ? paintState.InnerBottomPath : paintState.InnerPath);
            }

            // The corner pens swap roles with isActive. Active uses ActivePen for the bottom-left
            // and inner bottom-right pixels and NormalPen for the outer bottom-right diagonal.
            // Inactive uses NormalPen and CornerPen in those places.
            Pen cornerPen = isActive ? ActivePen : NormalPen;
            Pen outerCornerPen = isActive ? NormalPen : CornerPen;
            context.GetGraphics().DrawPath(isActive ? paintState.OuterActivePen : paintState.OuterPen, paintState.OuterPath);
            // These are the bottom-left corner pixels: a vertical at x=Left over rows Bottom-1 to
            // Bottom, and a diagonal to (Left+1,Bottom).
            context.GetGraphics().DrawLine(cornerPen, bounds.Left, bounds.Bottom, bounds.Left, bounds.Bottom - 1);
            context.GetGraphics().DrawLine(cornerPen, bounds.Left, bounds.Bottom - 1, bounds.Left + 1, bounds.Bottom);
            // The bottom-right corner gets a two-step diagonal from (Right,Bottom-2) to
            // (Right-2,Bottom), then a one-step diagonal just beyond it, toward the corner point.
            context.GetGraphics().DrawLine(outerCornerPen, bounds.Right, bounds.Bottom - 2, bounds.Right - 2, bounds.Bottom);
            context.GetGraphics().DrawLine(cornerPen, bounds.Right, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom);
            // The caller keeps the returned object for the next call. It is the instance passed in
            // unless that instance was not a ButtonPaintState.
            return cache;
        }
    }
}
