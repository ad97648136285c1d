/*
 * Builds and paints a chamfered button-like shape with GDI+ in one of four orientations, chosen by
 * a BorderSide value. PaintButtonSurface is the entry point. It reads five colors from a
 * RibbonColorTable and keeps the paths, gradient brushes and pens in a ButtonPaintSet, which the
 * caller passes in and gets back on each call. When that cache must be rebuilt, it dispatches to a
 * per-side builder, then fills, outlines and finishes the shape with a matching edge method.
 * DrawButtonBorder is separate: it strokes a border using the pens of an ElementCache and the
 * class's own pens.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using Microsoft.Win32;
using Array = System.Array;
using DateTime = System.DateTime;
using Exception = System.Exception;
using Math = System.Math;
using String = System.String;
using Type = System.Type;
using Convert = System.Convert;
using System.Runtime.CompilerServices;
using Button = System.Windows.Forms.Button;
using Color = System.Drawing.Color;


using RibbonRendering;


namespace RibbonRendering
{
    public partial class RibbonButtonRenderer : RibbonRendererBase
    {

        /// <summary>
        /// Strokes the border straight onto g, without building paths, using the ElementCache's
        /// pens plus four pens held by the class. The first three lines are drawn before the scope
        /// is opened. The rest are drawn while the GraphicsScope is live.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DrawButtonBorder(Rectangle bounds,
                                                ElementCache kp,
                                                Graphics g)
        {
            // The two top rows narrow by one pixel per side as they go down. For bounds
            // (0,0,20,10), row 0 spans x 1..18 and row 1 spans x 2..17.
            g.DrawLine(kp.BorderPen, bounds.Left + 1, bounds.Top, bounds.Right - 2, bounds.Top);
            g.DrawLine(kp.BorderPen, bounds.Left + 2, bounds.Top + 1, bounds.Right - 3, bounds.Top + 1);
            // InnerBorderPen redraws part of row 0, from Left+3 to Right-4, over the BorderPen
            // line just drawn.
            g.DrawLine(kp.InnerBorderPen, bounds.Left + 3, bounds.Top, bounds.Right - 4, bounds.Top);

            using (new GraphicsScope(g))
            {
                // Each side gets a short diagonal from the top corner to (Left+2, Top+2) and then
                // a vertical run down to Bottom-3. The call at 41 mirrors this on the right, with
                // a half-pixel start offset.
                g.DrawLine(kp.AntialiasPen1, bounds.Left + 0.5f, bounds.Top, bounds.Left + 2, bounds.Top + 2);
                g.DrawLine(kp.AntialiasPen1, bounds.Left + 2, bounds.Top + 2, bounds.Left + 2, bounds.Bottom - 3);
                g.DrawLine(kp.AntialiasPen1, bounds.Right - 1.5f, bounds.Top, bounds.Right - 3, bounds.Top + 2);
                g.DrawLine(kp.AntialiasPen1, bounds.Right - 3, bounds.Top + 2, bounds.Right - 3, bounds.Bottom - 3);
                // Left-1 and Right both lie outside the rectangle, because Rectangle.Right is
                // exclusive. These two lines therefore paint one pixel beyond the bounds on each
                // side.
                g.DrawLine(LeftEdgePen, bounds.Left - 1, bounds.Top + 1, bounds.Left - 1, bounds.Bottom - 9);
                g.DrawLine(ActivePen, bounds.Left, bounds.Top + 2, bounds.Left, bounds.Bottom - 6);
                g.DrawLine(hq6NndoDeF3, bounds.Right - 1, bounds.Top + 2, bounds.Right - 1, bounds.Bottom - 4);
                g.DrawLine(OutlinePen, bounds.Right, bounds.Top + 1, bounds.Right, bounds.Bottom - 8);
            }
        }

        /// <summary>
        /// Returns the cache the caller should pass in next time. If prevCache is absent or is not
        /// a ButtonPaintSet, it is disposed and replaced. The cached paths and brushes are rebuilt
        /// only when the bounds, the five colors or the side differ from what the cache holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual IDisposable PaintButtonSurface(GraphicsContext context, Rectangle bounds,
                                                         RibbonElementState elementState,
                                                         RibbonColorTable colors,
                                                         BorderSide side,
                                                         IDisposable prevCache, bool isActiveForm)
        {
            // Zero or negative width or height paints nothing and hands back the incoming cache
            // untouched, even when it is null or of another type.
            if (bounds.Width <= 0)
                return prevCache;
            if (bounds.Height <= 0)
                return prevCache;

            Color borderColor = colors.GetElevatedBorderColor(elementState);
            Color ribbonBackColor1 = colors.GetRibbonBackColor2(elementState);
            Color ribbonBackColor2 = colors.GetRibbonBackColor3(elementState);
            Color ribbonBackColor3 = colors.GetQuickAccessToolbarBackColor1(elementState);
            Color ribbonBackColor4 = colors.GetRibbonBackColor5(elementState);
            bool recreateCache = true;
            ButtonPaintSet cache;

            // A new ButtonPaintSet leaves recreateCache true, so its paths and brushes are built
            // below in the same call.
            if (prevCache == null || !(prevCache is ButtonPaintSet))
            {
                if (prevCache != null)
                    prevCache.Dispose();
                cache = new ButtonPaintSet(bounds, borderColor, ribbonBackColor1, ribbonBackColor2, ribbonBackColor3, ribbonBackColor4, side);
                prevCache = cache;
            }
            else
            {
                cache = (ButtonPaintSet)prevCache;
                // The comparison uses the raw colors from the table, before the darkening and
                // alpha change below. isActiveForm is not part of it, so a change in that flag
                // alone keeps the cached brushes and pens.
                recreateCache = !cache.IsEqual(bounds, borderColor, ribbonBackColor1, ribbonBackColor2, ribbonBackColor3, ribbonBackColor4, side);
            }

            if (recreateCache)
            {
                // Dispose runs on every rebuild, including on a cache created a moment earlier.
                // Only after that do the builders assign new paths, brushes and pens into it.
                cache.Dispose();

                // An empty fifth color means no glow. The border color is then left unchanged, and
                // the glow fill at 117 is skipped.
                if (ribbonBackColor4 != Color.Empty)
                {
                    if (!isActiveForm)
                    {
                        ribbonBackColor4 = ChangeColorBrightness(ribbonBackColor4, .65f, Color.Black, .35f);
                    }
                    // With a glow color present, the border takes that color at alpha 196 instead
                    // of the table's elevated border color.
                    borderColor = Color.FromArgb(196, ribbonBackColor4);
                }

                // The builder writes BackgroundPath, BackgroundBrush, GlowPath and GlowBrush into
                // the cache. If side has no matching case, none of these are assigned here.
                switch (side)
                {
                    case BorderSide.Bottom:
                        BuildBottomOutline(bounds, ribbonBackColor1, ribbonBackColor2, ribbonBackColor4, cache);
                        break;
                    case BorderSide.Top:
                        PaintTabOutline(bounds, ribbonBackColor1, ribbonBackColor2, ribbonBackColor4, cache);
                        break;
                    case BorderSide.Left:
                        BuildBorderOutline(bounds, ribbonBackColor1, ribbonBackColor2, ribbonBackColor4, cache);
                        break;
                    case BorderSide.Right:
                        BuildPressedOutline(bounds, ribbonBackColor1, ribbonBackColor2, ribbonBackColor4, cache);
                        break;
                }

                // The pens are created after the switch so they reflect the border color adjusted
                // above. EdgePen is later used by the per-side edge methods.
                cache.BorderPen = new Pen(borderColor);
                cache.EdgePen = new Pen(ribbonBackColor3);
            }

            // The builders leave their paths open. FillPath fills an open figure as if it were
            // closed, so the whole chamfered area is painted.
            context.GetGraphics().FillPath(cache.BackgroundBrush, cache.BackgroundPath);
            if (ribbonBackColor4 != Color.Empty)
            {
                context.GetGraphics().FillPath(cache.GlowBrush, cache.GlowPath);
            }

            using (new GraphicsScope(context.GetGraphics()))
            {
                // DrawPath does not close an open figure, so the border is stroked on three sides
                // only. The open side is finished by the edge method chosen below.
                context.GetGraphics().DrawPath(cache.BorderPen, cache.BackgroundPath);
            }

            // This mapping must match the builder switch above, because each edge method draws
            // along the side its builder left open.
            switch (side)
            {
                case BorderSide.Bottom:
                    DrawBottomEdge(bounds, cache, context.GetGraphics());
                    break;
                case BorderSide.Top:
                    PaintTabEdges(bounds, cache, context.GetGraphics());
                    break;
                case BorderSide.Left:
                    DrawTopAndBottomEdges(bounds, cache, context.GetGraphics());
                    break;
                case BorderSide.Right:
                    DrawLeftEdge(bounds, cache, context.GetGraphics());
                    break;
            }

            return prevCache;
        }

        /// <summary>
        /// Traces an outline open along the bottom, with chamfered top corners. For bounds
        /// (0,0,20,10) the points are (0,8) (1,7) (1,1) (3,0) (16,0) (18,1) (18,7) (19,8).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void BuildBottomOutline(Rectangle bounds, Color color1, Color color2, Color glowColor, ButtonPaintSet paintSet)
        {
            GraphicsPath path = new GraphicsPath();
            GraphicsPath path2 = new GraphicsPath();

            path.AddLine(bounds.Left, bounds.Bottom - 2, bounds.Left + 1, bounds.Bottom - 3);
            path.AddLine(bounds.Left + 1, bounds.Bottom - 3, bounds.Left + 1, bounds.Top + 1);
            path.AddLine(bounds.Left + 1, bounds.Top + 1, bounds.Left + 3, bounds.Top);
            path.AddLine(bounds.Left + 3, bounds.Top, bounds.Right - 4, bounds.Top);
            path.AddLine(bounds.Right - 4, bounds.Top, bounds.Right - 2, bounds.Top + 1);
            path.AddLine(bounds.Right - 2, bounds.Top + 1, bounds.Right - 2, bounds.Bottom - 3);
            path.AddLine(bounds.Right - 2, bounds.Bottom - 3, bounds.Right - 1, bounds.Bottom - 2);
            // The gradient rectangle extends one pixel past the bounds on every side. Its
            // 90-degree angle runs color1 at the top to color2 at the bottom.
            RectangleF r2 = new RectangleF(bounds.Left - 1, bounds.Top - 1, bounds.Width + 2, bounds.Height + 2);
            paintSet.BackgroundBrush = new LinearGradientBrush(r2, color1, color2, 90F);
            paintSet.BackgroundBrush.Blend = FadeBlend2;
            paintSet.BackgroundPath = path;

            // The glow shape is inset 2 pixels at the left and top and 1 at the right, and shares
            // the bottom edge. For (0,0,20,10) this gives (2,2,17,8), with right 19 and bottom 10.
            bounds.X += 2;
            bounds.Y += 2;
            bounds.Width -= 3;
            bounds.Height -= 2;

            path2.AddLine(bounds.Left, bounds.Bottom - 2, bounds.Left + 1, bounds.Bottom - 3);
            path2.AddLine(bounds.Left + 1, bounds.Bottom - 3, bounds.Left + 1, bounds.Top + 1);
            path2.AddLine(bounds.Left + 1, bounds.Top + 1, bounds.Left + 2, bounds.Top);
            path2.AddLine(bounds.Left + 2, bounds.Top, bounds.Right - 3, bounds.Top);
            path2.AddLine(bounds.Right - 3, bounds.Top, bounds.Right - 2, bounds.Top + 1);
            path2.AddLine(bounds.Right - 2, bounds.Top + 1, bounds.Right - 2, bounds.Bottom - 3);
            path2.AddLine(bounds.Right - 2, bounds.Bottom - 3, bounds.Right - 1, bounds.Bottom - 2);
            RectangleF rectf = new RectangleF(bounds.Left - 1, bounds.Top - 1, bounds.Width + 2, bounds.Height + 2);
            // The glow fades vertically from glowColor at alpha 32 to transparent, inside the
            // inset rectangle widened by one pixel per side.
            paintSet.GlowBrush = new LinearGradientBrush(rectf, Color.FromArgb(32, glowColor), Color.Transparent, 90F);
            paintSet.GlowBrush.Blend = ShadeBlend;
            paintSet.GlowPath = path2;
        }

        /// <summary>
        /// Closes the open bottom of BuildBottomOutline's shape. It draws two EdgePen rows, the
        /// lower one a pixel wider at each end, and then vertical OutlinePen lines at Left and
        /// Right-1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DrawBottomEdge(Rectangle bounds, ButtonPaintSet paintSet, Graphics g)
        {
            g.DrawLine(paintSet.EdgePen, bounds.Left + 2, bounds.Bottom - 2, bounds.Right - 3, bounds.Bottom - 2);
            g.DrawLine(paintSet.EdgePen, bounds.Left + 1, bounds.Bottom - 1, bounds.Right - 2, bounds.Bottom - 1);

            using (new GraphicsScope(g))
            {
                g.DrawLine(OutlinePen, bounds.Left, bounds.Bottom - 3, bounds.Left, bounds.Top + 2);
                g.DrawLine(OutlinePen, bounds.Right - 1, bounds.Bottom - 3, bounds.Right - 1, bounds.Top + 2);
            }
        }


        /// <summary>
        /// Traces the shape used for BorderSide.Left, open on the right, with chamfered left
        /// corners. It runs from (Right-2, Bottom-1) left along row Bottom-2, up column Left, and
        /// back right along row Top+1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void BuildBorderOutline(Rectangle bounds, Color color1, Color color2, Color glowColor, ButtonPaintSet paintSet)
        {
            GraphicsPath path = new GraphicsPath();
            GraphicsPath path2 = new GraphicsPath();

            path.AddLine(bounds.Right - 2, bounds.Bottom - 1, bounds.Right - 2, bounds.Bottom - 2);
            path.AddLine(bounds.Right - 2, bounds.Bottom - 2, bounds.Left + 1, bounds.Bottom - 2);
            path.AddLine(bounds.Left + 1, bounds.Bottom - 2, bounds.Left, bounds.Bottom - 4);
            path.AddLine(bounds.Left, bounds.Bottom - 4, bounds.Left, bounds.Top + 3);
            path.AddLine(bounds.Left, bounds.Top + 3, bounds.Left + 1, bounds.Top + 1);
            path.AddLine(bounds.Left + 1, bounds.Top + 1, bounds.Right - 2, bounds.Top + 1);
            path.AddLine(bounds.Right - 2, bounds.Top + 1, bounds.Right - 2, bounds.Top);
            // An angle of 0 makes the gradient run horizontally, from color1 at the left to color2
            // at the right.
            RectangleF r2 = new RectangleF(bounds.Left - 1, bounds.Top - 1, bounds.Width + 2, bounds.Height + 2);
            paintSet.BackgroundBrush = new LinearGradientBrush(r2, color1, color2, 0F);
            paintSet.BackgroundBrush.Blend = FadeBlend2;
            paintSet.BackgroundPath = path;

            // The glow is inset 2 pixels at the left and top and 1 at the bottom, keeping the
            // right edge. For (0,0,20,10) this gives (2,2,18,7), with right 20 and bottom 9.
            bounds.X += 2;
            bounds.Y += 2;
            bounds.Width -= 2;
            bounds.Height -= 3;

            path2.AddLine(bounds.Right - 2, bounds.Bottom - 1, bounds.Right - 2, bounds.Bottom - 2);
            path2.AddLine(bounds.Right - 2, bounds.Bottom - 2, bounds.Left + 1, bounds.Bottom - 2);
            path2.AddLine(bounds.Left + 1, bounds.Bottom - 2, bounds.Left, bounds.Bottom - 4);
            path2.AddLine(bounds.Left, bounds.Bottom - 4, bounds.Left, bounds.Top + 2);
            path2.AddLine(bounds.Left, bounds.Top + 2, bounds.Left + 1, bounds.Top + 1);
            path2.AddLine(bounds.Left + 1, bounds.Top + 1, bounds.Right - 2, bounds.Top + 1);
            path2.AddLine(bounds.Right - 2, bounds.Top + 1, bounds.Right - 2, bounds.Top);
            RectangleF r1 = new RectangleF(bounds.Left - 1, bounds.Top - 1, bounds.Width + 2, bounds.Height + 2);
            paintSet.GlowBrush = new LinearGradientBrush(r1, Color.FromArgb(32, glowColor), Color.Transparent, 0F);
            paintSet.GlowBrush.Blend = ShadeBlend;
            paintSet.GlowPath = path2;
        }

        /// <summary>
        /// Paired with BuildBorderOutline, it draws the two EdgePen columns at Right-2 and Right-1
        /// that close that shape's open right side. It then draws OutlinePen rows at Top and
        /// Bottom-1, between Left+3 and Right-3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DrawTopAndBottomEdges(Rectangle bounds, ButtonPaintSet paintSet, Graphics g)
        {
            g.DrawLine(paintSet.EdgePen, bounds.Right - 2, bounds.Bottom - 3, bounds.Right - 2, bounds.Top + 2);
            g.DrawLine(paintSet.EdgePen, bounds.Right - 1, bounds.Bottom - 2, bounds.Right - 1, bounds.Top + 1);

            using (new GraphicsScope(g))
            {
                g.DrawLine(OutlinePen, bounds.Right - 3, bounds.Bottom - 1, bounds.Left + 3, bounds.Bottom - 1);
                g.DrawLine(OutlinePen, bounds.Right - 3, bounds.Top, bounds.Left + 3, bounds.Top);
            }
        }

        /// <summary>
        /// Paired with BuildPressedOutline, it draws EdgePen columns at Left+1 and Left, then
        /// OutlinePen rows at Top and Bottom-1, from Left+2 to Right-4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DrawLeftEdge(Rectangle bounds, ButtonPaintSet paintSet, Graphics g)
        {
            g.DrawLine(paintSet.EdgePen, bounds.Left + 1, bounds.Bottom - 3, bounds.Left + 1, bounds.Top + 2);
            g.DrawLine(paintSet.EdgePen, bounds.Left, bounds.Bottom - 2, bounds.Left, bounds.Top + 1);

            using (new GraphicsScope(g))
            {
                g.DrawLine(OutlinePen, bounds.Left + 2, bounds.Bottom - 1, bounds.Right - 4, bounds.Bottom - 1);
                g.DrawLine(OutlinePen, bounds.Left + 2, bounds.Top, bounds.Right - 4, bounds.Top);
            }
        }

        /// <summary>
        /// Traces the shape used for BorderSide.Right, the mirror of BuildBorderOutline. It is open
        /// on the left and has chamfered right corners.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void BuildPressedOutline(Rectangle bounds, Color color1, Color color2, Color glowColor, ButtonPaintSet paintSet)
        {
            GraphicsPath path = new GraphicsPath();
            GraphicsPath path2 = new GraphicsPath();

            path.AddLine(bounds.Left + 1, bounds.Bottom - 1, bounds.Left + 1, bounds.Bottom - 2);
            // This segment starts one pixel right of where the previous one ended. AddLine on the
            // same figure joins the two with a connecting segment.
            path.AddLine(bounds.Left + 2, bounds.Bottom - 2, bounds.Right - 2, bounds.Bottom - 2);
            path.AddLine(bounds.Right - 2, bounds.Bottom - 2, bounds.Right - 1, bounds.Bottom - 4);
            path.AddLine(bounds.Right - 1, bounds.Bottom - 4, bounds.Right - 1, bounds.Top + 3);
            path.AddLine(bounds.Right - 1, bounds.Top + 3, bounds.Right - 2, bounds.Top + 1);
            path.AddLine(bounds.Right - 2, bounds.Top + 1, bounds.Left + 1, bounds.Top + 1);
            path.AddLine(bounds.Left + 1, bounds.Top + 1, bounds.Left + 1, bounds.Top);
            RectangleF r2 = new RectangleF(bounds.Left - 1, bounds.Top - 1, bounds.Width + 2, bounds.Height + 2);
            // At 180 degrees the gradient runs right to left, mirroring the 0-degree Left case.
            paintSet.BackgroundBrush = new LinearGradientBrush(r2, color1, color2, 180F);
            paintSet.BackgroundBrush.Blend = FadeBlend2;
            paintSet.BackgroundPath = path;

            // X is kept, so the glow shares the left edge, while right and bottom each move in by
            // 1. For (0,0,20,10) this gives (0,2,19,7), with right 19 and bottom 9.
            bounds.Y += 2;
            bounds.Width -= 1;
            bounds.Height -= 3;

            path2.AddLine(bounds.Left + 1, bounds.Bottom - 1, bounds.Left + 1, bounds.Bottom - 2);
            path2.AddLine(bounds.Left + 2, bounds.Bottom - 2, bounds.Right - 3, bounds.Bottom - 2);
            path2.AddLine(bounds.Right - 3, bounds.Bottom - 2, bounds.Right - 1, bounds.Bottom - 4);
            path2.AddLine(bounds.Right - 1, bounds.Bottom - 4, bounds.Right - 1, bounds.Top + 3);
            path2.AddLine(bounds.Right - 1, bounds.Top + 3, bounds.Right - 2, bounds.Top + 1);
            path2.AddLine(bounds.Right - 2, bounds.Top + 1, bounds.Left + 1, bounds.Top + 1);
            path2.AddLine(bounds.Left + 1, bounds.Top + 1, bounds.Left + 1, bounds.Top);
            RectangleF r1 = new RectangleF(bounds.Left - 1, bounds.Top - 1, bounds.Width + 2, bounds.Height + 2);
            paintSet.GlowBrush = new LinearGradientBrush(r1, Color.FromArgb(32, glowColor), Color.Transparent, 180F);
            paintSet.GlowBrush.Blend = ShadeBlend;
            paintSet.GlowPath = path2;
        }
    }
}
