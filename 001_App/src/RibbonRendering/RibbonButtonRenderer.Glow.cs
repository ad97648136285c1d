/*
 * Paints the layered GDI+ look of ribbon buttons: a state-dependent glow, stacked ellipse outlines
 * for round buttons, and two background painters for rectangular buttons and clipped-corner
 * frames. The two background painters keep their pens, brushes and paths in a disposable cache
 * object. Each takes the caller's previous cache and reuses it when it still matches the bounds
 * and colors. Otherwise it disposes and refills the cache, then returns it so the caller can pass
 * it back on the next paint. Both return the incoming cache untouched for an empty rectangle, and
 * draw through the Graphics from context.QbJUg2sWKN4() in a fixed back-to-front order.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BinPlayer.Properties;
using System.Runtime.CompilerServices;
namespace RibbonRendering
{
    public partial class RibbonButtonRenderer : RibbonRendererBase
    {
        #region 彩带和弹出 菜单绘制
        /// <summary>
        /// Draws a glow near the bottom of the area context.g7HRujuajsn. In any state but Pressed,
        /// an ellipse the size of context.adrRqagKDXI is filled with white fading from alpha 50 to
        /// 30, top to bottom. When Pressed, a smaller ellipse hugging the bottom edge is filled
        /// with a radial fade from centerColor to a translucent edgeColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DrawButtonGlow(Graphics graphics, RibbonRenderContext context, RibbonElementState state, Color centerColor, Color edgeColor)
        {
            using (LinearGradientBrush glowBrush = new LinearGradientBrush(context.adrRqagKDXI, Color.FromArgb(50, Color.White), Color.FromArgb(30, Color.White), LinearGradientMode.Vertical))
            {
                // RectangleF is a struct, so moving this copy leaves the context's rectangle
                // unchanged; with g7HRujuajsn at X=10, Width=40 and a glow 20 wide, X becomes 10 +
                // (40-20)/2 = 20.
                RectangleF glow = context.adrRqagKDXI;
                glow.X = context.g7HRujuajsn.X + (context.g7HRujuajsn.Width - glow.Width) / 2;
                // Places the glow's bottom edge 2 pixels above the area's bottom edge.
                glow.Y = context.g7HRujuajsn.Y + (context.g7HRujuajsn.Height - glow.Height - 2);
                if (state != RibbonElementState.Pressed)
                {
                    // A 0 to 360 degree pie covers the whole ellipse.
                    graphics.FillPie(glowBrush, glow.X, glow.Y, glow.Width, glow.Height, 0.0F, 360.0F);
                }
                if (state == RibbonElementState.Pressed)
                {
                    // For a 50x30 area the pressed glow is 20 wide and 6 tall, centered, with its
                    // bottom on the area's bottom edge.
                    glow.Height = context.g7HRujuajsn.Height * 0.2F;
                    glow.Width = context.g7HRujuajsn.Width * 0.4F;
                    glow.X = context.g7HRujuajsn.X + (context.g7HRujuajsn.Width - glow.Width) / 2;
                    glow.Y = context.g7HRujuajsn.Y + (context.g7HRujuajsn.Height - glow.Height);
                    // Disposed in the finally block, so the path is released even if building the
                    // brush or filling throws.
                    GraphicsPath path = new GraphicsPath();
                    try
                    {
                        path.AddEllipse(glow);
                        using (PathGradientBrush pathBrush = new PathGradientBrush(path))
                        {
                            pathBrush.CenterColor = centerColor;
                            // One surround color applies to every edge point, so the fill fades
                            // radially from centerColor to edgeColor at alpha 100.
                            pathBrush.SurroundColors = new Color[] { Color.FromArgb(100, edgeColor) };
                            graphics.FillEllipse(pathBrush, glow);
                        }
                    }
                    finally
                    {
                        if (path != null)
                        {
                            path.Dispose();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stacks concentric ellipse outlines and upper-half arcs around a round button, each in
        /// its own rectangle taken from context. Colors depend on whether the button counts as
        /// pressed, hot or neither.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DrawEllipseBorders(Graphics graphics, RibbonRenderContext context, RibbonElementState state, Color hotColor, bool isChecked)
        {
            bool pressed = state == RibbonElementState.Pressed;
            bool hot = state == RibbonElementState.Hot;
            // A checked button under the mouse is painted as pressed, so hot stays true only for
            // unchecked buttons.
            if (hot && isChecked)
            {
                pressed = true;
                hot = false;
            }
            Color color;
            if (pressed)
            {
                color = DisabledBorderColor;
            }
            else if (hot)
            {
                color = Color.FromArgb(200, hotColor);
            }
            else
            {
                color = BaseBorderColor;
            }
            using (Pen pen = new Pen(color))
            {
                graphics.DrawEllipse(pen, context.joCRqAfgdg5);
            }
            // This translucent dark outline on g7HRujuajsn is drawn in every state.
            using (Pen shadowPen = new Pen(Color.FromArgb(100, 52, 59, 64)))
            {
                graphics.DrawEllipse(shadowPen, context.g7HRujuajsn);
            }
            if (pressed)
            {
                // The extra inner ring appears only for pressed buttons, including hot checked
                // ones.
                using (Pen pressedPen = new Pen(PressedBorderColor))
                {
                    graphics.DrawEllipse(pressedPen, context.jgORqkqncT7);
                }
            }
            // GDI+ measures angles clockwise from the positive x axis, so 180 to 360 traces the
            // upper half; pressed buttons take HoverBorderColor here, others DisabledBorderColor.
            color = pressed ? HoverBorderColor : DisabledBorderColor;
            using (Pen arcPen = new Pen(color))
            {
                graphics.DrawArc(arcPen, context.vCxRqLN71pA, 180.0F, 180.0F);
            }
            if (!pressed)
            {
                // A second upper arc in CheckedBorderColor is drawn for every non-pressed state.
                color = CheckedBorderColor;
                using (Pen arcPen = new Pen(color))
                {
                    graphics.DrawArc(arcPen, context.JgYRq36aJ08, 180.0F, 180.0F);
                }
                if (hot)
                {
                    // Hot buttons get a translucent CheckedBorderColor outline drawn last, over
                    // the dark outline on the same rectangle.
                    using (Pen hotPen = new Pen(Color.FromArgb(100, color)))
                    {
                        graphics.DrawEllipse(hotPen, context.g7HRujuajsn);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Paints a button background in four layers from a RibbonBrushSet cache: solid base,
        /// border outline, vertical gradient, then a highlight clipped to the gradient's path. The
        /// returned object may differ from the one passed in, so callers must keep it; a cache of
        /// another type is disposed and replaced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual IDisposable PaintButtonBackground(ButtonElement button, GraphicsContext context, Rectangle bounds, RibbonElementState state, Color borderColor, Color fillColor, IDisposable cache)
        {
            RibbonBrushSet brushes;
            // Zero or negative size paints nothing and returns the cache as given, neither
            // disposed nor replaced.
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return cache;
            }
            // A newly created set always counts as stale, so its brushes get built below.
            bool rebuild = true;
            if (!(cache is RibbonBrushSet))
            {
                if (cache != null)
                {
                    cache.Dispose();
                }
                brushes = new RibbonBrushSet(bounds, borderColor, fillColor);
                cache = brushes;
            }
            else
            {
                brushes = (RibbonBrushSet)cache;
                // The existing set is kept when arYylVn1oTCejdy5WUa4 accepts it; the check
                // receives the bounds and both colors but not state.
                rebuild = !arYylVn1oTCejdy5WUa4(brushes, bounds, borderColor, fillColor);
            }
            if (rebuild)
            {
                // Releases the old drawing objects before w46RjkF65eg, the new border pen and the
                // state's brushes are assigned.
                brushes.Dispose();
                brushes.w46RjkF65eg(bounds, state);
                brushes.vL2Rj8UR6xc = new Pen(borderColor);
                switch (state)
                {
                    case RibbonElementState.Selected:
                        brushes.NlQRjl9CuOY = new SolidBrush(ColorMath.zMnRWoZdsT3(borderColor, 0.2F, fillColor, 0.8F));
                        // The gradient rectangle is shifted down 1 pixel and 90 degrees runs top
                        // to bottom; a focus of 0.33 peaks the end color a third of the way down,
                        // with the start color at both ends.
                        brushes.GlYRjc7L8rL = new LinearGradientBrush(new RectangleF(bounds.X, bounds.Y + 1, bounds.Width, bounds.Height), ColorMath.zMnRWoZdsT3(borderColor, 0.3F, fillColor, 0.7F), ColorMath.zMnRWoZdsT3(borderColor, 0.6F, fillColor, 0.4F), 90.0F);
                        brushes.GlYRjc7L8rL.SetSigmaBellShape(0.33F);
                        brushes.rgQRjrOoZE6.CenterColor = Color.FromArgb(64, Color.White);
                        break;
                    case RibbonElementState.Hot:
                        brushes.NlQRjl9CuOY = new SolidBrush(fillColor);
                        brushes.GlYRjc7L8rL = new LinearGradientBrush(new RectangleF(bounds.X, bounds.Y + 1, bounds.Width, bounds.Height), ColorMath.zMnRWoZdsT3(borderColor, 0.3F, fillColor, 0.7F), ColorMath.zMnRWoZdsT3(borderColor, 0.6F, fillColor, 0.4F), 90.0F);
                        brushes.GlYRjc7L8rL.SetSigmaBellShape(0.33F);
                        brushes.rgQRjrOoZE6.CenterColor = Color.FromArgb(100, Color.White);
                        break;
                    case RibbonElementState.HotActive:
                        // HotActive bases its solid fill on srQ2Y5nZPE37QgnAQggG(fillColor) and
                        // lightens the highlight center with ControlPaint.LightLight.
                        brushes.NlQRjl9CuOY = new SolidBrush(srQ2Y5nZPE37QgnAQggG(fillColor));
                        brushes.GlYRjc7L8rL = new LinearGradientBrush(new RectangleF(bounds.X, bounds.Y + 1, bounds.Width, bounds.Height), ColorMath.zMnRWoZdsT3(borderColor, 0.3F, fillColor, 0.7F), ColorMath.zMnRWoZdsT3(borderColor, 0.6F, fillColor, 0.4F), 90.0F);
                        brushes.GlYRjc7L8rL.SetSigmaBellShape(0.33F);
                        brushes.rgQRjrOoZE6.CenterColor = ControlPaint.LightLight(fillColor);
                        break;
                    case RibbonElementState.Pressed:
                        brushes.NlQRjl9CuOY = new SolidBrush(ColorMath.zMnRWoZdsT3(borderColor, 0.5F, fillColor, 0.5F));
                        // Pressed mixes borderColor and fillColor evenly for the base and pushes
                        // the gradient's end color to 0.75 border.
                        brushes.GlYRjc7L8rL = new LinearGradientBrush(new RectangleF(bounds.X, bounds.Y + 1, bounds.Width, bounds.Height), ColorMath.zMnRWoZdsT3(borderColor, 0.3F, fillColor, 0.7F), ColorMath.zMnRWoZdsT3(borderColor, 0.75F, fillColor, 0.25F), 90.0F);
                        // Focus 0 puts the end color at the top edge, fading to the start color at
                        // the bottom, which reverses the bell used by the other states.
                        brushes.GlYRjc7L8rL.SetSigmaBellShape(0.0F);
                        brushes.rgQRjrOoZE6.CenterColor = Color.FromArgb(90, Color.White);
                        break;
                }
            }
            // Painting runs back to front: base fill on Bt4RjGmic4A, outline of DTxRj3XFtBb inside
            // a GraphicsScope, gradient on RQmRja696o3, then highlight on O9PRjCp92rK.
            context.QbJUg2sWKN4().FillPath(brushes.NlQRjl9CuOY, brushes.Bt4RjGmic4A);
            using (GraphicsScope scope = new GraphicsScope(context.QbJUg2sWKN4()))
            {
                context.QbJUg2sWKN4().DrawPath(brushes.vL2Rj8UR6xc, brushes.DTxRj3XFtBb);
            }
            context.QbJUg2sWKN4().FillPath(brushes.GlYRjc7L8rL, brushes.RQmRja696o3);
            // The highlight is drawn while a PathClipScope built from RQmRja696o3 is open, so it
            // is limited to the gradient's path.
            using (PathClipScope clip = new PathClipScope(context.QbJUg2sWKN4(), brushes.RQmRja696o3))
            {
                context.QbJUg2sWKN4().FillPath(brushes.rgQRjrOoZE6, brushes.O9PRjCp92rK);
            }
            return cache;
        }

        /// <summary>
        /// Draws a frame with 2-pixel diagonal corners. Its border runs a vertical gradient between
        /// GetRibbonBackColor1 and GetRibbonBackColor2 for the state. The pen, paths and fill
        /// rectangle live in a RibbonBorderCache reused under the same rule as
        /// PaintButtonBackground, checked through He9Ruuo9XWt. Active selects the fill brush and
        /// draws the highlight loop instead of the inner and shadow lines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual IDisposable PaintRoundedFrame(GraphicsContext context, Rectangle bounds, RibbonElementState state, RibbonColorTable colors, bool fillBackground, bool active, IDisposable cache)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return cache;
            }
            Color topColor = colors.GetRibbonBackColor1(state);
            Color bottomColor = colors.GetRibbonBackColor2(state);
            RibbonBorderCache border;
            bool rebuild = true;
            if (!(cache is RibbonBorderCache))
            {
                if (cache != null)
                {
                    cache.Dispose();
                }
                border = new RibbonBorderCache(bounds, topColor, bottomColor);
                cache = border;
            }
            else
            {
                border = (RibbonBorderCache)cache;
                rebuild = !border.He9Ruuo9XWt(bounds, topColor, bottomColor);
            }
            if (rebuild)
            {
                border.Dispose();
                GraphicsPath outerPath = new GraphicsPath();
                GraphicsPath innerPath = new GraphicsPath();
                GraphicsPath shadowPath = new GraphicsPath();
                GraphicsPath highlightPath = new GraphicsPath();

                // The outer outline runs clockwise from the top-left in eight segments joined by
                // 2-pixel diagonals; the top and left edges lie on bounds, the right and bottom 2
                // pixels inside. For bounds (0,0,20,10) the top runs x=2..16 at y=0 and the right
                // edge sits at x=18 from y=2 to 6.
                outerPath.AddLine(bounds.Left + 2, bounds.Top, bounds.Right - 4, bounds.Top);
                outerPath.AddLine(bounds.Right - 4, bounds.Top, bounds.Right - 2, bounds.Top + 2);
                outerPath.AddLine(bounds.Right - 2, bounds.Top + 2, bounds.Right - 2, bounds.Bottom - 4);
                outerPath.AddLine(bounds.Right - 2, bounds.Bottom - 4, bounds.Right - 4, bounds.Bottom - 2);
                outerPath.AddLine(bounds.Right - 4, bounds.Bottom - 2, bounds.Left + 2, bounds.Bottom - 2);
                outerPath.AddLine(bounds.Left + 2, bounds.Bottom - 2, bounds.Left, bounds.Bottom - 4);
                outerPath.AddLine(bounds.Left, bounds.Bottom - 4, bounds.Left, bounds.Top + 2);
                outerPath.AddLine(bounds.Left, bounds.Top + 2, bounds.Left + 2, bounds.Top);

                // An open line along the top and left, one pixel inside the outer outline.
                innerPath.AddLine(bounds.Right - 4, bounds.Top + 1, bounds.Left + 2, bounds.Top + 1);
                innerPath.AddLine(bounds.Left + 2, bounds.Top + 1, bounds.Left + 1, bounds.Top + 2);
                innerPath.AddLine(bounds.Left + 1, bounds.Top + 2, bounds.Left + 1, bounds.Bottom - 4);

                // An open line along the right and bottom, one pixel outside the outer outline's
                // right and bottom edges.
                shadowPath.AddLine(bounds.Right - 1, bounds.Top + 2, bounds.Right - 1, bounds.Bottom - 3);
                shadowPath.AddLine(bounds.Right - 1, bounds.Bottom - 3, bounds.Right - 3, bounds.Bottom - 1);
                shadowPath.AddLine(bounds.Right - 3, bounds.Bottom - 1, bounds.Left + 3, bounds.Bottom - 1);

                // A closed loop one pixel inside the outer outline on every side.
                highlightPath.AddLine(bounds.Left + 2, bounds.Top + 1, bounds.Right - 4, bounds.Top + 1);
                highlightPath.AddLine(bounds.Right - 4, bounds.Top + 1, bounds.Right - 3, bounds.Top + 2);
                highlightPath.AddLine(bounds.Right - 3, bounds.Top + 2, bounds.Right - 3, bounds.Bottom - 4);
                highlightPath.AddLine(bounds.Right - 3, bounds.Bottom - 4, bounds.Right - 4, bounds.Bottom - 3);
                highlightPath.AddLine(bounds.Right - 4, bounds.Bottom - 3, bounds.Left + 2, bounds.Bottom - 3);
                highlightPath.AddLine(bounds.Left + 2, bounds.Bottom - 3, bounds.Left + 1, bounds.Bottom - 4);
                highlightPath.AddLine(bounds.Left + 1, bounds.Bottom - 4, bounds.Left + 1, bounds.Top + 2);
                highlightPath.AddLine(bounds.Left + 1, bounds.Top + 2, bounds.Left + 2, bounds.Top + 1);

                // The gradient rectangle extends 1 pixel past bounds on each side; for a height of
                // 10 it spans y=-1 to 11.
                RectangleF gradientBounds = new RectangleF(bounds.Left - 1, bounds.Top - 1, bounds.Width + 2, bounds.Height + 2);
                LinearGradientBrush borderBrush = new LinearGradientBrush(gradientBounds, topColor, bottomColor, 90.0F);
                border.za3RjTmAjvy = new Pen(borderBrush);
                // For bounds (0,0,20,10) the fill rectangle is (2,1,16,6), inside the border.
                border.DmTRj9FpPsM = new Rectangle(bounds.Left + 2, bounds.Top + 1, bounds.Width - 4, bounds.Height - 4);
                border.CmmRjmeYIFk = outerPath;
                border.ggtRjeRQEDT = innerPath;
                border.k60RjJslQnl = shadowPath;
                border.R7URjpveVrb = highlightPath;
            }
            if (fillBackground)
            {
                // Filled first so the border strokes paint over its edges.
                context.QbJUg2sWKN4().FillRectangle(active ? ActiveFillBrush : NormalFillBrush, border.DmTRj9FpPsM);
            }
            using (GraphicsScope scope = new GraphicsScope(context.QbJUg2sWKN4()))
            {
                context.QbJUg2sWKN4().DrawPath(border.za3RjTmAjvy, border.CmmRjmeYIFk);
                if (!active)
                {
                    // Inactive frames add the inner line and the shadow line with OutlinePen2.
                    context.QbJUg2sWKN4().DrawPath(OutlinePen2, border.ggtRjeRQEDT);
                    context.QbJUg2sWKN4().DrawPath(OutlinePen2, border.k60RjJslQnl);
                }
            }
            if (active)
            {
                // Active frames draw the highlight loop with the pen cast from
                // l6r5GRn1JL6up8jxpHbu(), after the GraphicsScope has closed.
                context.QbJUg2sWKN4().DrawPath((Pen)l6r5GRn1JL6up8jxpHbu(), border.R7URjpveVrb);
            }
            return cache;
        }
    }
}
