/*
 * Paints ribbon tab and button backgrounds with GDI+ and reuses drawing resources across calls
 * through a cache object held by the caller. Each method follows the same steps. It skips zero or
 * negative sizes and reads the colors for the given state from the scheme. It reuses the cache
 * when the cache is the expected painter type and its stored bounds and colors still match;
 * otherwise it disposes the cache and creates a new painter. Paths and brushes are built only when
 * a rebuild is needed, then drawn through the paint context, and the returned object must be
 * passed back on the next call.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using RibbonBackColors;
using App.Rendering.Gradients;
using PaintContexts;
using DualGradientPainting;
using SmoothingScopes;
using GradientBrushPainting;
using OutlinePainting;
using ElementRenderers;
using SolidBrushPainting;

namespace Ribbon.Rendering
{
    public partial class RibbonTabRenderer : RendererBase
    {
        /// <summary>
        /// Fills a tab shape that has square top corners and two-pixel bevels at the bottom
        /// corners, using a vertical gradient from back color 1 to back color 2. When either
        /// dimension is zero or negative, nothing is drawn and the cache is returned unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual IDisposable PaintTabBackground(PaintContext context, Rectangle bounds, Styling4.RenderContext state, RibbonColorScheme scheme, IDisposable cache)
        {
            if (bounds.Width <= 0)
            {
                return cache;
            }
            if (bounds.Height <= 0)
            {
                return cache;
            }
            Color backColor1 = scheme.GetRibbonBackColor1(state);
            Color backColor2 = scheme.GetRibbonBackColor2(state);
            // A newly created panel keeps rebuild true, so its brush and path are built below on
            // the first call. Only a reused panel whose bounds and both colors match can skip that
            // work.
            bool rebuild = true;
            GradientPathPanel panel;
            if (cache != null && cache is GradientPathPanel)
            {
                panel = (GradientPathPanel)cache;
                rebuild = !panel.MatchesRectAndTwoColors(bounds, backColor1, backColor2);
            }
            else
            {
                // A cache of another painter type can't be reused here, so it is disposed before
                // the new panel takes its place as the returned cache.
                if (cache != null)
                {
                    cache.Dispose();
                }
                panel = new GradientPathPanel(bounds, backColor1, backColor2);
                cache = panel;
            }
            if (rebuild)
            {
                // Called before a new brush and path are assigned to the panel.
                DisposeItem(panel);
                GraphicsPath path = new GraphicsPath();
                // The path runs clockwise from the top-left corner; for bounds (0,0,50,20) the
                // segment endpoints are (0,0) to (49,0), down to (49,17), across the bevel to
                // (47,19), along the bottom to (2,19), up the bevel to (0,17), and back to (0,0).
                // Right-1 and Bottom-1 keep the outline on the last pixel inside the rectangle.
                iuPqleI4lE9HikTdZlcK(path, bounds.Left, bounds.Top, bounds.Right - 1, bounds.Top);
                path.AddLine(bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom - 3);
                iuPqleI4lE9HikTdZlcK(path, bounds.Right - 1, bounds.Bottom - 3, bounds.Right - 3, bounds.Bottom - 1);
                path.AddLine(bounds.Right - 3, bounds.Bottom - 1, bounds.Left + 2, bounds.Bottom - 1);
                path.AddLine(bounds.Left + 2, bounds.Bottom - 1, bounds.Left, bounds.Bottom - 3);
                iuPqleI4lE9HikTdZlcK(path, bounds.Left, bounds.Bottom - 3, bounds.Left, bounds.Top);
                // The brush rectangle is half a pixel larger on each side; for bounds
                // (10,20,100,30) it is (9.5,19.5,101,31). A 90 degree LinearGradientBrush runs top
                // to bottom, and widening its rectangle keeps the first and last rows of the fill
                // inside the gradient rather than at the point where the gradient wraps.
                RectangleF brushRect = new RectangleF(bounds.Left - 0.5f, bounds.Top - 0.5f, bounds.Width + 1, bounds.Height + 1);
                panel.GradientBrush = new LinearGradientBrush(brushRect, backColor1, backColor2, 90f);
                panel.BorderPath = path;
            }
            // Drawing happens on every call, whether or not the cached resources were rebuilt.
            context.NJvqDdT5Co7().FillPath(panel.GradientBrush, panel.BorderPath);
            return cache;
        }

        /// <summary>
        /// Strokes a two-line button border. The outer outline uses a gradient between the colors
        /// from uetyccI3GZPfL2qgDrZI and sa9Il3I3lujfq1QbDDLn, and the inner outline, one pixel
        /// inside it, uses a gradient from back color 3 to back color 4. The cached painter is
        /// reused only while the bounds and all four colors match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual IDisposable PaintButtonBorder(PaintContext context, Rectangle bounds, Styling4.RenderContext state, RibbonColorScheme scheme, IDisposable cache)
        {
            if (bounds.Width <= 0)
            {
                return cache;
            }
            if (bounds.Height <= 0)
            {
                return cache;
            }
            Color outerColor1 = uetyccI3GZPfL2qgDrZI(scheme, state);
            Color outerColor2 = sa9Il3I3lujfq1QbDDLn(scheme, state);
            Color innerColor1 = scheme.GetRibbonBackColor3(state);
            Color innerColor2 = scheme.GetRibbonBackColor4(state);
            bool rebuild = true;
            OutlinePainter painter;
            if (cache != null && cache is OutlinePainter)
            {
                painter = (OutlinePainter)cache;
                rebuild = !painter.MatchesRectAndFourColors(bounds, outerColor1, outerColor2, innerColor1, innerColor2);
            }
            else
            {
                if (cache != null)
                {
                    cache.Dispose();
                }
                painter = new OutlinePainter(bounds, outerColor1, outerColor2, innerColor1, innerColor2);
                cache = painter;
            }
            if (rebuild)
            {
                DisposeItem(painter);
                // The outer path has a 1.25-pixel bevel at the top-left and two-pixel bevels at
                // the other corners. For bounds (0,0,40,24) it starts at (1.25,0), runs to (38,0),
                // bevels to (39,2), descends to (39,21), bevels to (37,23), runs to (2,23), bevels
                // to (0,21), and climbs back to the top-left bevel.
                GraphicsPath outerPath = new GraphicsPath();
                GraphicsPath innerPath = new GraphicsPath();
                outerPath.AddLine(bounds.Left + 1.25f, bounds.Top, bounds.Right - 2, bounds.Top);
                outerPath.AddLine(bounds.Right - 2, bounds.Top, bounds.Right - 1, bounds.Top + 2);
                outerPath.AddLine(bounds.Right - 1, bounds.Top + 2, bounds.Right - 1, bounds.Bottom - 3);
                outerPath.AddLine(bounds.Right - 1, bounds.Bottom - 3, bounds.Right - 3, bounds.Bottom - 1);
                outerPath.AddLine(bounds.Right - 3, bounds.Bottom - 1, bounds.Left + 2, bounds.Bottom - 1);
                outerPath.AddLine(bounds.Left + 2, bounds.Bottom - 1, bounds.Left, bounds.Bottom - 3);
                YWXPk4I4yWicpqNyuJ22(outerPath, bounds.Left, bounds.Bottom - 3, bounds.Left, bounds.Top + 1.25f);
                YWXPk4I4yWicpqNyuJ22(outerPath, bounds.Left, bounds.Top + 1.25f, bounds.Left + 1.25f, bounds.Top);
                // The inner path is the outer shape moved one pixel inward on every side, so the
                // two strokes sit on adjacent rings of pixels.
                innerPath.AddLine(bounds.Left + 2, bounds.Top + 1, bounds.Right - 3, bounds.Top + 1);
                innerPath.AddLine(bounds.Right - 3, bounds.Top + 1, bounds.Right - 2, bounds.Top + 2);
                iuPqleI4lE9HikTdZlcK(innerPath, bounds.Right - 2, bounds.Top + 2, bounds.Right - 2, bounds.Bottom - 3);
                innerPath.AddLine(bounds.Right - 2, bounds.Bottom - 3, bounds.Right - 3, bounds.Bottom - 2);
                iuPqleI4lE9HikTdZlcK(innerPath, bounds.Right - 3, bounds.Bottom - 2, bounds.Left + 2, bounds.Bottom - 2);
                innerPath.AddLine(bounds.Left + 2, bounds.Bottom - 2, bounds.Left + 1, bounds.Bottom - 3);
                innerPath.AddLine(bounds.Left + 1, bounds.Bottom - 3, bounds.Left + 1, bounds.Top + 2);
                innerPath.AddLine(bounds.Left + 1, bounds.Top + 2, bounds.Left + 2, bounds.Top + 1);
                // The outer brush rectangle extends one pixel beyond the bounds on each side, and
                // the inner one equals the bounds. Both gradients run top to bottom.
                RectangleF outerRect = new RectangleF(bounds.Left - 1, bounds.Top - 1, bounds.Width + 2, bounds.Height + 2);
                RectangleF innerRect = new RectangleF(bounds.Left, bounds.Top, bounds.Width, bounds.Height);
                LinearGradientBrush outerBrush = new LinearGradientBrush(outerRect, outerColor1, outerColor2, 90f);
                LinearGradientBrush innerBrush = new LinearGradientBrush(innerRect, innerColor1, innerColor2, 90f);
                painter.OutlinePath = outerPath;
                painter.InnerOutlinePath = innerPath;
                painter.OutlinePen = new Pen(outerBrush);
                painter.InnerOutlinePen = new Pen(innerBrush);
            }
            // The scope wraps both DrawPath calls, and the finally block passes it to
            // zoIONyIG6gkK4lABCZwU even if drawing throws.
            GraphicsStateScope stateScope = new GraphicsStateScope(context.NJvqDdT5Co7());
            try
            {
                context.NJvqDdT5Co7().DrawPath(painter.OutlinePen, painter.OutlinePath);
                GraphicsOf(context).DrawPath(painter.InnerOutlinePen, painter.InnerOutlinePath);
            }
            finally
            {
                if (stateScope != null)
                {
                    zoIONyIG6gkK4lABCZwU(stateScope);
                }
            }
            return cache;
        }

        /// <summary>
        /// Draws a flat button in two steps. First it fills a solid strip of back color 2 along the
        /// bottom edge. Then it strokes a single-color outline, in the color from
        /// uetyccI3GZPfL2qgDrZI, with two-pixel bevels at all four corners.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual IDisposable PaintFlatButton(PaintContext context, Rectangle bounds, Styling4.RenderContext state, RibbonColorScheme scheme, IDisposable cache)
        {
            if (bounds.Width <= 0)
            {
                return cache;
            }
            if (bounds.Height <= 0)
            {
                return cache;
            }
            Color edgeColor = uetyccI3GZPfL2qgDrZI(scheme, state);
            Color fillColor = scheme.GetRibbonBackColor2(state);
            bool rebuild = true;
            SolidBrushPainter painter;
            if (cache != null && cache is SolidBrushPainter)
            {
                painter = (SolidBrushPainter)cache;
                // A true result skips the rebuild and reuses the existing path, brush and pen.
                rebuild = !RiAy5DIM0YYYCsHExYQh(painter, bounds, edgeColor, fillColor);
            }
            else
            {
                if (cache != null)
                {
                    cache.Dispose();
                }
                painter = new SolidBrushPainter(bounds, edgeColor, fillColor);
                cache = painter;
            }
            if (rebuild)
            {
                // The painter is disposed before a new path, brush and pen are assigned to it, and
                // it stays the object returned as the cache.
                painter.Dispose();
                GraphicsPath path = new GraphicsPath();
                // The outline starts two pixels to the right of the top-left corner and ends with
                // the top-left bevel, so every corner is cut by two pixels.
                path.AddLine(bounds.Left + 2, bounds.Top, bounds.Right - 3, bounds.Top);
                iuPqleI4lE9HikTdZlcK(path, bounds.Right - 3, bounds.Top, bounds.Right - 1, bounds.Top + 2);
                iuPqleI4lE9HikTdZlcK(path, bounds.Right - 1, bounds.Top + 2, bounds.Right - 1, bounds.Bottom - 3);
                path.AddLine(bounds.Right - 1, bounds.Bottom - 3, bounds.Right - 3, bounds.Bottom - 1);
                path.AddLine(bounds.Right - 3, bounds.Bottom - 1, bounds.Left + 2, bounds.Bottom - 1);
                path.AddLine(bounds.Left + 2, bounds.Bottom - 1, bounds.Left, bounds.Bottom - 3);
                path.AddLine(bounds.Left, bounds.Bottom - 3, bounds.Left, bounds.Top + 2);
                path.AddLine(bounds.Left, bounds.Top + 2, bounds.Left + 2, bounds.Top);
                painter.BorderPath = path;
                painter.SolidFillBrush = new SolidBrush(fillColor);
                painter.EdgePen = new Pen(edgeColor);
            }
            // The strip starts BorderThickness pixels above the bottom, is inset one pixel on the
            // left and right, and is one pixel shorter than BorderThickness. With BorderThickness
            // 3 and bounds (0,0,40,24) it is (1,21,38,2), while a BorderThickness of 1 gives a
            // zero-height strip. The strip is filled before the outline, so the edge pen is drawn
            // over it.
            Rectangle bottomStrip = new Rectangle(bounds.Left + 1, bounds.Bottom - BorderThickness, bounds.Width - 2, BorderThickness - 1);
            FillRect(GraphicsOf(context), painter.SolidFillBrush, bottomStrip);
            using (GraphicsStateScope stateScope = new GraphicsStateScope(context.NJvqDdT5Co7()))
            {
                // The outline is stroked inside a GraphicsStateScope, and the using block disposes
                // the scope afterwards, even when an exception is thrown.
                jNYAdTIGf7aJsfxaigTt(context.NJvqDdT5Co7(), painter.EdgePen, painter.BorderPath);
            }
            return cache;
        }

        /// <summary>
        /// Fills the whole bounds rectangle, corners included, with a vertical gradient from the
        /// uetyccI3GZPfL2qgDrZI color to back color 2, shaped by the FillBlend30 blend.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual IDisposable PaintGradientBackground(PaintContext context, Rectangle bounds, Styling4.RenderContext state, RibbonColorScheme scheme, IDisposable cache)
        {
            if (bounds.Width <= 0)
            {
                return cache;
            }
            if (bounds.Height <= 0)
            {
                return cache;
            }
            Color backColor1 = uetyccI3GZPfL2qgDrZI(scheme, state);
            Color backColor2 = scheme.GetRibbonBackColor2(state);
            bool rebuild = true;
            GradientBrushPainter painter;
            // The is test returns false for null, so a null cache falls through to create a new
            // painter, the same result the explicit null checks give in the other methods.
            if (cache is GradientBrushPainter)
            {
                painter = (GradientBrushPainter)cache;
                rebuild = !painter.MatchesRectAndTwoColors(bounds, backColor1, backColor2);
            }
            else
            {
                if (cache != null)
                {
                    cache.Dispose();
                }
                painter = new GradientBrushPainter(bounds, backColor1, backColor2);
                cache = painter;
            }
            if (rebuild)
            {
                painter.Dispose();
                // The brush rectangle is one pixel larger on each side; for bounds (5,5,60,20) it
                // is (4,4,62,22).
                RectangleF brushRect = new RectangleF(bounds.Left - 1, bounds.Top - 1, bounds.Width + 2, bounds.Height + 2);
                painter.GradientBrush = new LinearGradientBrush(brushRect, backColor1, backColor2, 90f);
                // The blend is set on every rebuild because the brush is newly created just above.
                painter.GradientBrush.Blend = FillBlend30;
            }
            GraphicsOf(context).FillRectangle(painter.GradientBrush, bounds);
            return cache;
        }

        /// <summary>
        /// Fills the bounds as two stacked gradient bands, split at splitRatio of the height. The
        /// top band runs from back color 1 to back color 2, and the bottom band runs from the
        /// oQIH6pI3yPJZtrZJKdZl color to back color 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual IDisposable PaintSplitButton(PaintContext context, Rectangle bounds, Styling4.RenderContext state, RibbonColorScheme scheme, float splitRatio, IDisposable cache)
        {
            if (bounds.Width <= 0)
            {
                return cache;
            }
            if (bounds.Height <= 0)
            {
                return cache;
            }
            Color topColor1 = scheme.GetRibbonBackColor1(state);
            Color topColor2 = scheme.GetRibbonBackColor2(state);
            Color bottomColor1 = oQIH6pI3yPJZtrZJKdZl(scheme, state);
            Color bottomColor2 = scheme.GetRibbonBackColor4(state);
            bool rebuild = true;
            DualGradientPainter painter;
            if (cache != null && cache is DualGradientPainter)
            {
                painter = (DualGradientPainter)cache;
                // The match covers the bounds and the four colors only. A call with a different
                // splitRatio but the same bounds and colors therefore keeps the previous split.
                rebuild = !painter.MatchesRectAndFourColors(bounds, topColor1, topColor2, bottomColor1, bottomColor2);
            }
            else
            {
                if (cache != null)
                {
                    cache.Dispose();
                }
                painter = new DualGradientPainter(bounds, topColor1, topColor2, bottomColor1, bottomColor2);
                cache = painter;
            }
            if (rebuild)
            {
                DisposeItem(painter);
                // The cast truncates toward zero. With Height 25 and splitRatio 0.5, the top band
                // is 12 pixels and the bottom band is the remaining 13, starting at Top+12. A
                // ratio of 0 gives an empty top band and a bottom band that covers all of the
                // bounds.
                int topHeight = (int)(bounds.Height * splitRatio);
                Rectangle topRect = new Rectangle(bounds.Left, bounds.Top, bounds.Width, topHeight);
                Rectangle bottomRect = new Rectangle(bounds.Left, topRect.Bottom, bounds.Width, bounds.Height - topHeight);
                // Each brush rectangle is one pixel larger than its band on every side, so the
                // band's first and last rows stay inside the gradient.
                RectangleF topBrushRect = new RectangleF(topRect.Left - 1, topRect.Top - 1, topRect.Width + 2, topRect.Height + 2);
                RectangleF bottomBrushRect = new RectangleF(bottomRect.Left - 1, bottomRect.Top - 1, bottomRect.Width + 2, bottomRect.Height + 2);
                painter.TopGradientBrush = new LinearGradientBrush(topBrushRect, topColor1, topColor2, 90f);
                painter.BottomGradientBrush = new LinearGradientBrush(bottomBrushRect, bottomColor1, bottomColor2, 90f);
                // FillBounds holds the top band and BorderBounds holds the bottom band. The two
                // fill calls below pair each of them with the brush of the same band.
                painter.FillBounds = topRect;
                painter.BorderBounds = bottomRect;
            }
            context.NJvqDdT5Co7().FillRectangle(painter.TopGradientBrush, painter.FillBounds);
            FillRect(context.NJvqDdT5Co7(), painter.BottomGradientBrush, painter.BorderBounds);
            return cache;
        }
    }
}
