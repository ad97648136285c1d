/*
 * Draws a ribbon button's chamfered border in three layers and keeps the GDI+ objects for it in a
 * reusable GradientBorderPainter. PaintButton reads five state colors from the color table and
 * reuses the cached painter when PainterMatches accepts its bounds, colors and side. Otherwise it
 * resets the painter and has a per-side builder set the outer, inner and fill paths and the
 * gradient brush. The builders here trace an outline left open on one edge, then shrink the
 * rectangle and trace the smaller gradient area, with startColor at the open edge.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using c7MKiGb8iLGqNPAmWMu;
using efj6EI5Ky9cD5equUlg;
using TextHintScopes;
using hpnYJ4ODaphPRBJZF6f;
using jEfurd2DVrdYaeIFQBX;
using JGgbUoGGk6ahaJOuImLb;
using RibbonColorTables;
using Painting.GradientBorders;
using RtsN22WG8jhQrfMXp7T;

namespace RibbonRendering
{
    public partial class RibbonButtonRenderer : RibbonRendererBase
    {

        /// <summary>
        /// Traces an outline open on its left edge, with cut corners on the right. For bounds
        /// (0,0,20,10) the outer path runs through (0,0), (17.25,0), (19,1), (19,7.5), (17.25,9)
        /// and (0,9), and the inner path repeats those points. No figure is closed, so DrawPath
        /// leaves the left edge unstroked while FillPath closes it with a straight line.
        /// </summary>
        protected virtual void PaintButtonBorder(Rectangle bounds, Color endColor, Color startColor, GradientBorderPainter painter)
        {
            GraphicsPath outerPath = new GraphicsPath();
            GraphicsPath innerPath = new GraphicsPath();
            GraphicsPath fillPath = new GraphicsPath();

            outerPath.AddLine((float)bounds.Left, (float)bounds.Top, bounds.Right - 2.75f, (float)bounds.Top);
            outerPath.AddLine(bounds.Right - 2.75f, (float)bounds.Top, (float)(bounds.Right - 1), (float)(bounds.Top + 1));
            outerPath.AddLine((float)(bounds.Right - 1), (float)(bounds.Top + 1), (float)(bounds.Right - 1), bounds.Bottom - 2.5f);
            AddPathLine(outerPath, bounds.Right - 1, bounds.Bottom - 2.5f, bounds.Right - 2.75f, bounds.Bottom - 1);
            AddPathLine(outerPath, bounds.Right - 2.75f, bounds.Bottom - 1, bounds.Left, bounds.Bottom - 1);

            AddPathLine(innerPath, bounds.Left, bounds.Top, bounds.Right - 2.75f, bounds.Top);
            AddPathLine(innerPath, bounds.Right - 2.75f, bounds.Top, bounds.Right - 1, bounds.Top + 1);
            AddPathLine(innerPath, bounds.Right - 1, bounds.Top + 1, bounds.Right - 1, bounds.Bottom - 2.5f);
            innerPath.AddLine((float)(bounds.Right - 1), bounds.Bottom - 2.5f, bounds.Right - 2.75f, (float)(bounds.Bottom - 1));
            innerPath.AddLine(bounds.Right - 2.75f, (float)(bounds.Bottom - 1), (float)bounds.Left, (float)(bounds.Bottom - 1));

            // bounds is a copy of the caller's struct, so this only moves the gradient area:
            // (0,0,20,10) becomes Y 2, Width 18, Height 7, giving Top 2, Right 18 and Bottom 9.
            bounds.Y += 2;
            bounds.Width -= 2;
            bounds.Height -= 3;

            // In the example the fill path runs through (0,2), (17,2), (18,3), (18,6.5), (14.5,8)
            // and (0,8), two pixels below the outline's top and one inside its right and bottom.
            AddPathSegment(fillPath, bounds.Left, bounds.Top, bounds.Right - 1, bounds.Top);
            fillPath.AddLine(bounds.Right - 1, bounds.Top, bounds.Right, bounds.Top + 1);
            fillPath.AddLine((float)bounds.Right, (float)(bounds.Top + 1), (float)bounds.Right, bounds.Bottom - 2.5f);
            fillPath.AddLine((float)bounds.Right, bounds.Bottom - 2.5f, bounds.Right - 3.5f, (float)(bounds.Bottom - 1));
            AddPathLine(fillPath, bounds.Right - 3.5f, bounds.Bottom - 1, bounds.Left, bounds.Bottom - 1);

            painter.OuterPath = outerPath;
            painter.InnerPath = innerPath;
            painter.FillPath = fillPath;
            // Angle 0 runs left to right, so startColor sits at the open left edge; the example
            // brush rectangle (-2,1,20,9) reaches two pixels left of the fill path and extends
            // above and below it.
            painter.GradientBrush = new LinearGradientBrush(new RectangleF((float)(bounds.X - 2), (float)(bounds.Y - 1), (float)(bounds.Width + 2), (float)(bounds.Height + 2)), startColor, endColor, 0f);
            painter.GradientBrush.Blend = EdgeFadeBlend;
        }

        /// <summary>
        /// Returns the object the caller must keep and pass back as cache next time; a painter that
        /// still matches is drawn again without rebuilding its paths, pen or brushes.
        /// </summary>
        protected virtual IDisposable PaintButton(ButtonElement button, GraphicsContext context, Rectangle bounds, RibbonElementState state, RibbonColorTable colorTable, BorderSide side, IDisposable cache)
        {
            // Empty or negative sizes draw nothing and hand back the cache unchanged, whatever its
            // type.
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return cache;
            }

            // These raw table colors, taken before any highlight mixing, are what PainterMatches
            // compares and the new painter is built with; highlightColor is not among them.
            Color borderColor = GetBackColor1(colorTable, state);
            Color fillColor = colorTable.GetRibbonBackColor2(state);
            Color endColor = colorTable.GetRibbonBackColor3(state);
            Color startColor = GetBackColor4(colorTable, state);
            Color highlightColor = colorTable.GetRibbonBackColor5(state);
            // Starts true so a newly created painter is always built; only the reuse branch can
            // clear it.
            bool rebuild = true;
            GradientBorderPainter painter;

            if (cache is GradientBorderPainter)
            {
                painter = (GradientBorderPainter)cache;
                rebuild = !PainterMatches(painter, bounds, borderColor, fillColor, endColor, startColor, side);
            }
            else
            {
                // On a first call the cache is null; any other object that is not a painter is
                // disposed before a painter replaces it, so this method owns whatever is passed
                // in.
                if (cache != null)
                {
                    cache.Dispose();
                }
                painter = new GradientBorderPainter(bounds, borderColor, fillColor, endColor, startColor, side);
                cache = painter;
            }

            if (rebuild)
            {
                ResetPainter(painter);
                // Color.Empty means no highlight. Otherwise the highlight becomes the border
                // color, its ToHighlightColor form is mixed into the fill with weights 0.8 and
                // 0.2, and the raw highlight is mixed into the gradient end color with 0.7 and
                // 0.3.
                if (highlightColor != Color.Empty)
                {
                    borderColor = highlightColor;
                    fillColor = ColorMath.Mix(fillColor, 0.8f, ToHighlightColor(highlightColor), 0.2f);
                    endColor = MixColors(endColor, 0.7f, highlightColor, 0.3f);
                }

                // Each side gets its own outline and gradient direction; a side value outside
                // these four assigns no new paths and leaves what ResetPainter left.
                switch (side)
                {
                    case BorderSide.Top:
                        // Top uses an outline open along the bottom, with the gradient running
                        // upward.
                        PaintRaisedEdge(bounds, endColor, startColor, painter);
                        break;
                    case BorderSide.Left:
                        // Left uses an outline open along the right, with the gradient running
                        // leftward.
                        PaintFooterBorder(bounds, endColor, startColor, painter);
                        break;
                    case BorderSide.Right:
                        PaintRightBorder(this, bounds, endColor, startColor, painter);
                        break;
                    case BorderSide.Bottom:
                        // Bottom uses an outline open along the top, with the gradient running
                        // downward.
                        PaintSideBorder(bounds, endColor, startColor, painter);
                        break;
                }

                // Pen and brush are made only on rebuild and kept on the painter with the paths,
                // so a reused painter draws with the same objects.
                painter.BorderPen = new Pen(borderColor);
                painter.FillBrush = new SolidBrush(fillColor);
            }

            // Layer order matters: the solid fill goes down first, the outline is stroked over its
            // edge, and the gradient is painted last on the inset fill path so the solid color
            // does not cover it.
            FillPathOn(context.GetGraphics(), painter.FillBrush, painter.InnerPath);
            // Only the outline stroke is drawn inside this GraphicsScope; both fills lie outside
            // it.
            using (new GraphicsScope((Graphics)GraphicsOf(context)))
            {
                DrawPathOn(GraphicsOf(context), painter.BorderPen, painter.OuterPath);
            }
            ((Graphics)GraphicsOf(context)).FillPath(painter.GradientBrush, painter.FillPath);
            return cache;
        }

        /// <summary>
        /// Traces an outline open along the bottom. For bounds (0,0,20,10) the outer path runs
        /// through (0,9), (1,8), (1,1.75), (2,0), (17,0), (18,1.75), (18,8) and (19,9). The inner
        /// path uses 1.5 instead of 1.75 for the top corners and starts and ends one pixel lower.
        /// </summary>
        protected virtual void PaintRaisedEdge(Rectangle bounds, Color endColor, Color startColor, GradientBorderPainter painter)
        {
            GraphicsPath outerPath = new GraphicsPath();
            GraphicsPath innerPath = new GraphicsPath();
            GraphicsPath fillPath = new GraphicsPath();

            AddPathSegment(outerPath, bounds.Left, bounds.Bottom - 1, bounds.Left + 1, bounds.Bottom - 2);
            AddPathLine(outerPath, bounds.Left + 1, bounds.Bottom - 2, bounds.Left + 1, bounds.Top + 1.75f);
            outerPath.AddLine((float)(bounds.Left + 1), bounds.Top + 1.75f, (float)(bounds.Left + 2), (float)bounds.Top);
            outerPath.AddLine(bounds.Left + 2, bounds.Top, bounds.Right - 3, bounds.Top);
            outerPath.AddLine((float)(bounds.Right - 3), (float)bounds.Top, (float)(bounds.Right - 2), bounds.Top + 1.75f);
            AddPathLine(outerPath, bounds.Right - 2, bounds.Top + 1.75f, bounds.Right - 2, bounds.Bottom - 2);
            outerPath.AddLine(bounds.Right - 2, bounds.Bottom - 2, bounds.Right - 1, bounds.Bottom - 1);

            innerPath.AddLine(bounds.Left, bounds.Bottom, bounds.Left + 1, bounds.Bottom - 1);
            AddPathLine(innerPath, bounds.Left + 1, bounds.Bottom - 1, bounds.Left + 1, bounds.Top + 1.5f);
            innerPath.AddLine((float)(bounds.Left + 1), bounds.Top + 1.5f, (float)(bounds.Left + 2), (float)bounds.Top);
            innerPath.AddLine(bounds.Left + 2, bounds.Top, bounds.Right - 3, bounds.Top);
            innerPath.AddLine((float)(bounds.Right - 3), (float)bounds.Top, (float)(bounds.Right - 2), bounds.Top + 1.5f);
            innerPath.AddLine((float)(bounds.Right - 2), bounds.Top + 1.5f, (float)(bounds.Right - 2), (float)(bounds.Bottom - 1));
            innerPath.AddLine(bounds.Right - 2, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);

            // Insets left and top by two and right by one, keeping the bottom: (0,0,20,10) becomes
            // (2,2,17,8), so Left 2, Top 2, Right 19, Bottom 10.
            bounds.X += 2;
            bounds.Y += 2;
            bounds.Width -= 3;
            bounds.Height -= 2;

            // In the example the fill path runs through (0,10), (3,8), (3,3), (4,2), (16,2),
            // (17,3), (17,8) and (18,9). Its first point reaches two pixels left of the shifted
            // edge, back to the outline's corner.
            fillPath.AddLine(bounds.Left - 2, bounds.Bottom, bounds.Left + 1, bounds.Bottom - 2);
            AddPathLine(fillPath, bounds.Left + 1, bounds.Bottom - 2, bounds.Left + 1, bounds.Top + 1f);
            fillPath.AddLine((float)(bounds.Left + 1), bounds.Top + 1f, (float)(bounds.Left + 2), (float)bounds.Top);
            fillPath.AddLine(bounds.Left + 2, bounds.Top, bounds.Right - 3, bounds.Top);
            fillPath.AddLine((float)(bounds.Right - 3), (float)bounds.Top, (float)(bounds.Right - 2), bounds.Top + 1f);
            AddPathLine(fillPath, bounds.Right - 2, bounds.Top + 1f, bounds.Right - 2, bounds.Bottom - 2);
            fillPath.AddLine(bounds.Right - 2, bounds.Bottom - 2, bounds.Right - 1, bounds.Bottom - 1);

            painter.OuterPath = outerPath;
            painter.InnerPath = innerPath;
            painter.FillPath = fillPath;
            // Angle 270 runs from startColor at the open bottom to endColor at the top; the
            // example brush rectangle is (1,1,19,10).
            painter.GradientBrush = new LinearGradientBrush(new RectangleF((float)(bounds.X - 1), (float)(bounds.Y - 1), (float)(bounds.Width + 2), (float)(bounds.Height + 2)), startColor, endColor, 270f);
            ApplyBlend(painter.GradientBrush, EdgeFadeBlend);
        }

        /// <summary>
        /// Traces an outline open along the top. For bounds (0,0,20,10) the outer path runs through
        /// (0,0), (1,1), (1,7.25), (2,9), (17,9), (18,7.25), (18,1) and (19,0). The inner path uses
        /// 2.5 corners and runs one pixel wider, from (0,0) to (20,0).
        /// </summary>
        protected virtual void PaintSideBorder(Rectangle bounds, Color endColor, Color startColor, GradientBorderPainter painter)
        {
            GraphicsPath outerPath = new GraphicsPath();
            GraphicsPath innerPath = new GraphicsPath();
            GraphicsPath fillPath = new GraphicsPath();

            AddPathSegment(outerPath, bounds.Left, bounds.Top, bounds.Left + 1, bounds.Top + 1);
            outerPath.AddLine((float)(bounds.Left + 1), (float)(bounds.Top + 1), (float)(bounds.Left + 1), bounds.Bottom - 2.75f);
            outerPath.AddLine((float)(bounds.Left + 1), bounds.Bottom - 2.75f, (float)(bounds.Left + 2), (float)(bounds.Bottom - 1));
            AddPathSegment(outerPath, bounds.Left + 2, bounds.Bottom - 1, bounds.Right - 3, bounds.Bottom - 1);
            AddPathLine(outerPath, bounds.Right - 3, bounds.Bottom - 1, bounds.Right - 2, bounds.Bottom - 2.75f);
            outerPath.AddLine((float)(bounds.Right - 2), bounds.Bottom - 2.75f, (float)(bounds.Right - 2), (float)(bounds.Top + 1));
            AddPathSegment(outerPath, bounds.Right - 2, bounds.Top + 1, bounds.Right - 1, bounds.Top);

            innerPath.AddLine(bounds.Left, bounds.Top, bounds.Left + 1, bounds.Top);
            innerPath.AddLine((float)(bounds.Left + 1), (float)bounds.Top, (float)(bounds.Left + 1), bounds.Bottom - 2.5f);
            innerPath.AddLine((float)(bounds.Left + 1), bounds.Bottom - 2.5f, (float)(bounds.Left + 2), (float)(bounds.Bottom - 1));
            innerPath.AddLine(bounds.Left + 2, bounds.Bottom - 1, bounds.Right - 2, bounds.Bottom - 1);
            innerPath.AddLine((float)(bounds.Right - 2), (float)(bounds.Bottom - 1), (float)(bounds.Right - 1), bounds.Bottom - 2.5f);
            innerPath.AddLine((float)(bounds.Right - 1), bounds.Bottom - 2.5f, (float)(bounds.Right - 1), (float)bounds.Top);
            AddPathSegment(innerPath, bounds.Right - 1, bounds.Top, bounds.Right, bounds.Top);

            // Top is not moved, so the fill reaches the open edge: (0,0,20,10) becomes (2,0,17,8),
            // so Left 2, Right 19, Bottom 8.
            bounds.X += 2;
            bounds.Width -= 3;
            bounds.Height -= 2;

            // In the example the fill path runs through (0,-1), (3,1), (3,6), (5,8), (15,8),
            // (16,7), (17,7), (17,1) and (18,0). AddLine joins the step from (16,7) to (17,7) into
            // the figure.
            fillPath.AddLine(bounds.Left - 2, bounds.Top - 1, bounds.Left + 1, bounds.Top + 1);
            fillPath.AddLine(bounds.Left + 1, bounds.Top + 1, bounds.Left + 1, bounds.Bottom - 2);
            fillPath.AddLine(bounds.Left + 1, bounds.Bottom - 2, bounds.Left + 3, bounds.Bottom);
            AddPathSegment(fillPath, bounds.Left + 3, bounds.Bottom, bounds.Right - 4, bounds.Bottom);
            fillPath.AddLine(bounds.Right - 4, bounds.Bottom, bounds.Right - 3, bounds.Bottom - 1);
            fillPath.AddLine(bounds.Right - 2, bounds.Bottom - 1, bounds.Right - 2, bounds.Top + 1);
            fillPath.AddLine(bounds.Right - 2, bounds.Top + 1, bounds.Right - 1, bounds.Top);

            painter.OuterPath = outerPath;
            painter.InnerPath = innerPath;
            painter.FillPath = fillPath;
            // Angle 90 runs from startColor at the open top to endColor at the bottom; the example
            // brush rectangle is (1,-1,19,10).
            painter.GradientBrush = new LinearGradientBrush(new RectangleF((float)(bounds.X - 1), (float)(bounds.Y - 1), (float)(bounds.Width + 2), (float)(bounds.Height + 2)), startColor, endColor, 90f);
            ApplyBlend(painter.GradientBrush, EdgeFadeBlend);
        }

        /// <summary>
        /// Traces an outline open along the right. For bounds (0,0,20,10) the outer path runs
        /// through (19,-1), (18,0), (1.75,0), (0,1), (0,2), (0,6.5), (1.75,8), (18,8) and (19,9).
        /// The inner path runs from (20,0) around the left through (0,7.5) to (20,9), so its bottom
        /// sits one pixel below the outer one.
        /// </summary>
        protected virtual void PaintFooterBorder(Rectangle bounds, Color endColor, Color startColor, GradientBorderPainter painter)
        {
            GraphicsPath outerPath = new GraphicsPath();
            GraphicsPath innerPath = new GraphicsPath();
            GraphicsPath fillPath = new GraphicsPath();

            AddPathSegment(outerPath, bounds.Right - 1, bounds.Top - 1, bounds.Right - 2, bounds.Top);
            outerPath.AddLine((float)(bounds.Right - 2), (float)bounds.Top, bounds.Left + 1.75f, (float)bounds.Top);
            outerPath.AddLine(bounds.Left + 1.75f, (float)bounds.Top, (float)bounds.Left, (float)(bounds.Top + 1));
            outerPath.AddLine((float)bounds.Left, (float)(bounds.Top + 2), (float)bounds.Left, bounds.Bottom - 3.5f);
            outerPath.AddLine((float)bounds.Left, bounds.Bottom - 3.5f, bounds.Left + 1.75f, (float)(bounds.Bottom - 2));
            AddPathLine(outerPath, bounds.Left + 1.75f, bounds.Bottom - 2, bounds.Right - 2, bounds.Bottom - 2);
            outerPath.AddLine(bounds.Right - 2, bounds.Bottom - 2, bounds.Right - 1, bounds.Bottom - 1);

            innerPath.AddLine((float)bounds.Right, (float)bounds.Top, bounds.Left + 1.75f, (float)bounds.Top);
            innerPath.AddLine(bounds.Left + 1.75f, (float)bounds.Top, (float)bounds.Left, (float)(bounds.Top + 1));
            innerPath.AddLine((float)bounds.Left, (float)(bounds.Top + 1), (float)bounds.Left, bounds.Bottom - 2.5f);
            AddPathLine(innerPath, bounds.Left, bounds.Bottom - 2.5f, bounds.Left + 1.75f, bounds.Bottom - 1);
            innerPath.AddLine(bounds.Left + 1.75f, (float)(bounds.Bottom - 1), (float)bounds.Right, (float)(bounds.Bottom - 1));

            // The right edge stays at the open side: (0,0,20,10) becomes (2,2,18,7), so Left 2,
            // Top 2, Right 20, Bottom 9.
            bounds.X += 2;
            bounds.Y += 2;
            bounds.Width -= 2;
            bounds.Height -= 3;

            // In the example the fill path runs through (19,0), (19,2), (3,2), (2,3), (2,5),
            // (4,7), (19,7) and (20,9).
            fillPath.AddLine(bounds.Right - 1, bounds.Top - 2, bounds.Right - 1, bounds.Top);
            fillPath.AddLine(bounds.Right - 1, bounds.Top, bounds.Left + 1, bounds.Top);
            AddPathSegment(fillPath, bounds.Left + 1, bounds.Top, bounds.Left, bounds.Top + 1);
            fillPath.AddLine(bounds.Left, bounds.Top + 1, bounds.Left, bounds.Bottom - 4);
            fillPath.AddLine(bounds.Left, bounds.Bottom - 4, bounds.Left + 2, bounds.Bottom - 2);
            fillPath.AddLine(bounds.Left + 2, bounds.Bottom - 2, bounds.Right - 1, bounds.Bottom - 2);
            AddPathSegment(fillPath, bounds.Right - 1, bounds.Bottom - 2, bounds.Right, bounds.Bottom);

            painter.OuterPath = outerPath;
            painter.InnerPath = innerPath;
            painter.FillPath = fillPath;
            // Angle 180 runs from startColor at the open right to endColor at the left; the
            // example brush rectangle is (1,1,20,9).
            painter.GradientBrush = new LinearGradientBrush(new RectangleF((float)(bounds.X - 1), (float)(bounds.Y - 1), (float)(bounds.Width + 2), (float)(bounds.Height + 2)), startColor, endColor, 180f);
            painter.GradientBrush.Blend = EdgeFadeBlend;
        }

        /// <summary>
        /// Traces an outline open on the left, like PaintButtonBorder, but with short diagonals at
        /// both left ends. For bounds (0,0,20,10) the outer path runs through (0,-1), (1,0),
        /// (17.25,0), (19,1), (19,2), (19,6.5), (17.25,8), (1,8) and (0,9). The inner path matches
        /// PaintButtonBorder's.
        /// </summary>
        protected virtual void PaintSelectedBorder(Rectangle bounds, Color endColor, Color startColor, GradientBorderPainter painter)
        {
            GraphicsPath outerPath = new GraphicsPath();
            GraphicsPath innerPath = new GraphicsPath();
            GraphicsPath fillPath = new GraphicsPath();

            outerPath.AddLine(bounds.Left, bounds.Top - 1, bounds.Left + 1, bounds.Top);
            outerPath.AddLine((float)(bounds.Left + 1), (float)bounds.Top, bounds.Right - 2.75f, (float)bounds.Top);
            outerPath.AddLine(bounds.Right - 2.75f, (float)bounds.Top, (float)(bounds.Right - 1), (float)(bounds.Top + 1));
            outerPath.AddLine((float)(bounds.Right - 1), (float)(bounds.Top + 2), (float)(bounds.Right - 1), bounds.Bottom - 3.5f);
            outerPath.AddLine((float)(bounds.Right - 1), bounds.Bottom - 3.5f, bounds.Right - 2.75f, (float)(bounds.Bottom - 2));
            outerPath.AddLine(bounds.Right - 2.75f, (float)(bounds.Bottom - 2), (float)(bounds.Left + 1), (float)(bounds.Bottom - 2));
            AddPathSegment(outerPath, bounds.Left + 1, bounds.Bottom - 2, bounds.Left, bounds.Bottom - 1);

            innerPath.AddLine((float)bounds.Left, (float)bounds.Top, bounds.Right - 2.75f, (float)bounds.Top);
            innerPath.AddLine(bounds.Right - 2.75f, (float)bounds.Top, (float)(bounds.Right - 1), (float)(bounds.Top + 1));
            AddPathLine(innerPath, bounds.Right - 1, bounds.Top + 1, bounds.Right - 1, bounds.Bottom - 2.5f);
            AddPathLine(innerPath, bounds.Right - 1, bounds.Bottom - 2.5f, bounds.Right - 2.75f, bounds.Bottom - 1);
            innerPath.AddLine(bounds.Right - 2.75f, (float)(bounds.Bottom - 1), (float)bounds.Left, (float)(bounds.Bottom - 1));

            // Same shrink as PaintButtonBorder: the example becomes Top 2, Right 18 and Bottom 9.
            bounds.Y += 2;
            bounds.Width -= 2;
            bounds.Height -= 3;

            // In the example the fill path runs through (0,0), (1,2), (17,2), (18,3), (18,5),
            // (16,7), (1,7) and (0,8), rising to the outline's top at its left end.
            AddPathSegment(fillPath, bounds.Left, bounds.Top - 2, bounds.Left + 1, bounds.Top);
            AddPathSegment(fillPath, bounds.Left + 1, bounds.Top, bounds.Right - 1, bounds.Top);
            fillPath.AddLine(bounds.Right - 1, bounds.Top, bounds.Right, bounds.Top + 1);
            AddPathSegment(fillPath, bounds.Right, bounds.Top + 1, bounds.Right, bounds.Bottom - 4);
            fillPath.AddLine(bounds.Right, bounds.Bottom - 4, bounds.Right - 2, bounds.Bottom - 2);
            AddPathSegment(fillPath, bounds.Right - 2, bounds.Bottom - 2, bounds.Left + 1, bounds.Bottom - 2);
            fillPath.AddLine(bounds.Left + 1, bounds.Bottom - 2, bounds.Left, bounds.Bottom - 1);

            painter.OuterPath = outerPath;
            painter.InnerPath = innerPath;
            painter.FillPath = fillPath;
            // Same direction and brush rectangle as PaintButtonBorder, (-2,1,20,9) in the example,
            // with startColor at the open left edge.
            painter.GradientBrush = new LinearGradientBrush(new RectangleF((float)(bounds.X - 2), (float)(bounds.Y - 1), (float)(bounds.Width + 2), (float)(bounds.Height + 2)), startColor, endColor, 0f);
            painter.GradientBrush.Blend = EdgeFadeBlend;
        }

    }
}
