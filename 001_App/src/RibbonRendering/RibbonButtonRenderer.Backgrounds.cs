/*
 * Paints a ribbon button's backgrounds with GDI+: the glass button face, a bevelled outline fill,
 * a two-stroke group border, a separator and a plain gradient. Each method reads its colours from
 * the colour table for the element state. If the cache passed in is the state type that method
 * expects and its key (bounds, colours and flags) still matches, it reuses it; otherwise it
 * disposes a foreign cache, creates a new state, rebuilds brushes, pens and paths on it, and then
 * draws. The caller must keep the returned IDisposable and pass it back on the next call, since it
 * holds the cached drawing objects.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace RibbonRendering
{
    public partial class RibbonButtonRenderer : RibbonRendererBase
    {
        /// <summary>
        /// Draws the right-edge strip plus the hot or checked face of a glass button, caching every
        /// brush and pen in a GlassButtonState so repeated paints at the same size and colours
        /// allocate nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual IDisposable DrawButtonBackground(bool skipEdges, GraphicsContext context, Rectangle bounds, RibbonElementState elementState, RibbonColorTable colorTable, IDisposable cache, bool isChecked, bool isHot, bool isPressed)
        {
            // An empty or negative size draws nothing and returns the cache as it came, neither
            // disposed nor replaced, so a state built for an earlier size survives.
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return cache;
            }

            // All five colours are part of the cache key, so a state change that alters any one of
            // them forces a rebuild.
            Color color1 = colorTable.GetRibbonBackColor1(elementState);
            Color color2 = colorTable.GetRibbonBackColor2(elementState);
            Color color3 = colorTable.GetRibbonBackColor3(elementState);
            Color color4 = colorTable.GetRibbonBackColor4(elementState);
            Color color5 = colorTable.GetRibbonBackColor5(elementState);

            bool rebuild = true;
            // The as cast yields null for a cache built by another Draw method, which sends
            // control to the else branch so that object is disposed rather than leaked.
            GlassButtonState buttonState = cache as GlassButtonState;
            if (buttonState != null)
            {
                // isChecked and skipEdges are not in the key: both the checked and hot brushes are
                // always built, so toggling either needs no rebuild.
                rebuild = !buttonState.Matches(bounds, color1, color2, color3, color4, color5, isHot, isPressed);
            }
            else
            {
                if (cache != null)
                {
                    cache.Dispose();
                }
                buttonState = new GlassButtonState(bounds, color1, color2, color3, color4, color5, isHot, isPressed);
                cache = buttonState;
            }

            if (rebuild)
            {
                // Dispose is called on the state before new objects are assigned, including on a
                // state that was just constructed, where rebuild is still true.
                buttonState.Dispose();
                // The gradient area is one pixel larger on each side, so bounds (10,5,60,20) give
                // area (9,4,62,22); angle 90 runs the gradient from top to bottom.
                RectangleF area = new RectangleF((float)(bounds.X - 1), (float)(bounds.Y - 1), (float)(bounds.Width + 2), (float)(bounds.Height + 2));
                buttonState.EdgeBrush = new LinearGradientBrush(area, color2, color1, 90f);
                buttonState.EdgeLightBrush = new LinearGradientBrush(area, color4, color3, 90f);
                buttonState.SeparatorBrush = new LinearGradientBrush(area, color5, color2, 90f);
                buttonState.EdgeBrush.Blend = GlowBlend;
                buttonState.EdgeLightBrush.Blend = GlowBlend;
                buttonState.SeparatorBrush.Blend = GlowBlend;
                buttonState.EdgeLightPen = new Pen(buttonState.EdgeLightBrush);
                buttonState.SeparatorPen = new Pen(buttonState.SeparatorBrush);
                buttonState.BottomPen = new Pen(color5);

                // The ellipse starts at the vertical middle and is as tall as the button, so for
                // bounds (0,0,60,20) it is (0,10,57,20) and reaches below the button; only its
                // upper part lies inside the filled rectangle, and the transparent surround fades
                // it out toward the rim.
                GraphicsPath glowPath = new GraphicsPath();
                glowPath.AddEllipse(new Rectangle(bounds.X, bounds.Y + bounds.Height / 2, bounds.Width - 3, bounds.Height));
                buttonState.GlowBrush = new PathGradientBrush(glowPath);
                buttonState.GlowBrush.SurroundColors = new Color[] { Color.Transparent };
                // Pressed buttons wider than 50 pixels get PressedBorderColor, pressed buttons of
                // width 50 or less get PressedNarrowCenterColor, and unpressed buttons get
                // NormalCenterColor.
                buttonState.GlowBrush.CenterColor = isPressed ? (bounds.Width > 50 ? PressedBorderColor : PressedNarrowCenterColor) : NormalCenterColor;
                // Integer division runs before the float conversion, so for bounds (0,0,60,20) the
                // centre is (28,20), on the bottom edge of the button.
                buttonState.GlowBrush.CenterPoint = new PointF(bounds.X + (bounds.Width - 3) / 2, bounds.Bottom);

                // The hot brush area grows by only one pixel in height, not two; when pressed both
                // ends are PressedColor, so the fill is flat.
                buttonState.HotBrush = new LinearGradientBrush(new RectangleF((float)(bounds.X - 1), (float)(bounds.Y - 1), (float)(bounds.Width + 2), (float)(bounds.Height + 1)), isPressed ? PressedColor : BaseColor, isPressed ? PressedColor : ShadowColor2, 90f);
                // When pressed, the checked gradient starts from Color.Empty and ends at
                // GradientEndColor; otherwise it runs from BaseColor to HighlightColor2.
                buttonState.CheckedBrush = new LinearGradientBrush(new RectangleF((float)(bounds.X - 1), (float)(bounds.Y - 1), (float)(bounds.Width + 2), (float)(bounds.Height + 2)), isPressed ? Color.Empty : BaseColor, isPressed ? GradientEndColor : HighlightColor2, 90f);
                // Only the hot brush gets EdgeFadeBlend; the checked brush keeps the default
                // linear blend.
                buttonState.HotBrush.Blend = EdgeFadeBlend;
            }

            // The edge is a 3-pixel strip at the right with a light line in its middle column: for
            // Right 60 the strip covers x 57 to 59 and the line sits at x 58 from Top to Bottom-1.
            if (!skipEdges)
            {
                context.GetGraphics().FillRectangle(buttonState.EdgeBrush, bounds.Right - 3, bounds.Top, 3, bounds.Height);
                context.GetGraphics().DrawLine(buttonState.EdgeLightPen, bounds.Right - 2, bounds.Top, bounds.Right - 2, bounds.Bottom - 1);
            }

            // A button that is neither hot nor checked shows only its edge strip.
            if (!isHot && !isChecked)
            {
                return cache;
            }

            // Checked takes precedence over hot; its fill leaves the last two columns alone, while
            // the hot fill and its glow leave the last column and row alone.
            if (isChecked)
            {
                context.GetGraphics().FillRectangle(buttonState.CheckedBrush, bounds.X, bounds.Y, bounds.Width - 2, bounds.Height);
            }
            else
            {
                context.GetGraphics().FillRectangle(buttonState.HotBrush, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                context.GetGraphics().FillRectangle(buttonState.GlowBrush, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            }

            // Reaching here without isChecked means the button is hot, so this separator line at
            // Right-3 appears only for hot, unpressed, unchecked buttons.
            if (!skipEdges && !isChecked && !isPressed)
            {
                context.GetGraphics().DrawLine(buttonState.SeparatorPen, bounds.Right - 3, bounds.Top, bounds.Right - 3, bounds.Bottom - 1);
            }

            // The bottom line runs right to left along Bottom-1 and is drawn for hot buttons
            // whether or not they are checked.
            if (!skipEdges && isHot)
            {
                context.GetGraphics().DrawLine(buttonState.BottomPen, bounds.Right - 3, bounds.Bottom - 1, bounds.Left, bounds.Bottom - 1);
            }

            return cache;
        }

        /// <summary>
        /// Fills a shape with square top corners and 2-pixel bevels at both bottom corners, using a
        /// vertical gradient between colours 1 and 2 cached in an OutlineState.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual IDisposable DrawOutline(GraphicsContext context, Rectangle bounds, RibbonElementState elementState, RibbonColorTable colorTable, IDisposable cache)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return cache;
            }

            Color color1 = colorTable.GetRibbonBackColor1(elementState);
            Color color2 = colorTable.GetRibbonBackColor2(elementState);

            bool rebuild = true;
            OutlineState outline = cache as OutlineState;
            if (outline != null)
            {
                rebuild = !outline.Matches(bounds, color1, color2);
            }
            else
            {
                if (cache != null)
                {
                    cache.Dispose();
                }
                outline = new OutlineState(bounds, color1, color2);
                cache = outline;
            }

            if (rebuild)
            {
                outline.Dispose();
                GraphicsPath path = new GraphicsPath();
                // For bounds (0,0,40,20) the path runs (0,0), (39,0), (39,17), (37,19), (2,19),
                // (0,17) and back to (0,0).
                path.AddLine(bounds.Left, bounds.Top, bounds.Right - 1, bounds.Top);
                path.AddLine(bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom - 3);
                path.AddLine(bounds.Right - 1, bounds.Bottom - 3, bounds.Right - 3, bounds.Bottom - 1);
                path.AddLine(bounds.Right - 3, bounds.Bottom - 1, bounds.Left + 2, bounds.Bottom - 1);
                path.AddLine(bounds.Left + 2, bounds.Bottom - 1, bounds.Left, bounds.Bottom - 3);
                path.AddLine(bounds.Left, bounds.Bottom - 3, bounds.Left, bounds.Top);
                // The gradient area is offset by half a pixel and one pixel larger, so its end
                // colours sit just outside the path's pixel rows.
                RectangleF area = new RectangleF(bounds.Left - 0.5f, bounds.Top - 0.5f, (float)(bounds.Width + 1), (float)(bounds.Height + 1));
                outline.FillBrush = new LinearGradientBrush(area, color1, color2, 90f);
                outline.Path = path;
            }

            context.GetGraphics().FillPath(outline.FillBrush, outline.Path);
            return cache;
        }

        /// <summary>
        /// Strokes an outer border in colours 1 and 2 and an inner border one pixel inside it in
        /// colours 3 and 4, caching both paths and pens in a GroupBorderState.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual IDisposable DrawGroupBorder(GraphicsContext context, Rectangle bounds, RibbonElementState elementState, RibbonColorTable colorTable, IDisposable cache)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return cache;
            }

            Color outerTop = colorTable.GetRibbonBackColor1(elementState);
            Color outerBottom = colorTable.GetRibbonBackColor2(elementState);
            Color innerTop = colorTable.GetRibbonBackColor3(elementState);
            Color innerBottom = colorTable.GetRibbonBackColor4(elementState);

            bool rebuild = true;
            GroupBorderState border = cache as GroupBorderState;
            if (border != null)
            {
                rebuild = !border.Matches(bounds, outerTop, outerBottom, innerTop, innerBottom);
            }
            else
            {
                if (cache != null)
                {
                    cache.Dispose();
                }
                border = new GroupBorderState(bounds, outerTop, outerBottom, innerTop, innerBottom);
                cache = border;
            }

            if (rebuild)
            {
                border.Dispose();

                GraphicsPath outerPath = new GraphicsPath();
                GraphicsPath innerPath = new GraphicsPath();

                // The top-left corner is cut by a 1.25-pixel diagonal given in floats, while the
                // top-right and both bottom corners use whole-pixel bevels.
                outerPath.AddLine(bounds.Left + 1.25f, (float)bounds.Top, (float)(bounds.Right - 2), (float)bounds.Top);
                outerPath.AddLine(bounds.Right - 2, bounds.Top, bounds.Right - 1, bounds.Top + 2);
                outerPath.AddLine(bounds.Right - 1, bounds.Top + 2, bounds.Right - 1, bounds.Bottom - 3);
                outerPath.AddLine(bounds.Right - 1, bounds.Bottom - 3, bounds.Right - 3, bounds.Bottom - 1);
                outerPath.AddLine(bounds.Right - 3, bounds.Bottom - 1, bounds.Left + 2, bounds.Bottom - 1);
                outerPath.AddLine(bounds.Left + 2, bounds.Bottom - 1, bounds.Left, bounds.Bottom - 3);
                outerPath.AddLine((float)bounds.Left, (float)(bounds.Bottom - 3), (float)bounds.Left, bounds.Top + 1.25f);
                outerPath.AddLine((float)bounds.Left, bounds.Top + 1.25f, bounds.Left + 1.25f, (float)bounds.Top);

                // The inner path repeats the outer outline inset by one pixel on every side, with
                // one-pixel bevels at its top corners.
                innerPath.AddLine(bounds.Left + 2, bounds.Top + 1, bounds.Right - 3, bounds.Top + 1);
                innerPath.AddLine(bounds.Right - 3, bounds.Top + 1, bounds.Right - 2, bounds.Top + 2);
                innerPath.AddLine(bounds.Right - 2, bounds.Top + 2, bounds.Right - 2, bounds.Bottom - 3);
                innerPath.AddLine(bounds.Right - 2, bounds.Bottom - 3, bounds.Right - 3, bounds.Bottom - 2);
                innerPath.AddLine(bounds.Right - 3, bounds.Bottom - 2, bounds.Left + 2, bounds.Bottom - 2);
                innerPath.AddLine(bounds.Left + 2, bounds.Bottom - 2, bounds.Left + 1, bounds.Bottom - 3);
                innerPath.AddLine(bounds.Left + 1, bounds.Bottom - 3, bounds.Left + 1, bounds.Top + 2);
                innerPath.AddLine(bounds.Left + 1, bounds.Top + 2, bounds.Left + 2, bounds.Top + 1);

                // The outer gradient spans one pixel beyond the bounds on each side, while the
                // inner gradient spans exactly the bounds, so the two strokes shade over slightly
                // different ranges.
                RectangleF outerArea = new RectangleF((float)(bounds.Left - 1), (float)(bounds.Top - 1), (float)(bounds.Width + 2), (float)(bounds.Height + 2));
                RectangleF innerArea = new RectangleF((float)bounds.Left, (float)bounds.Top, (float)bounds.Width, (float)bounds.Height);
                LinearGradientBrush outerBrush = new LinearGradientBrush(outerArea, outerTop, outerBottom, 90f);
                LinearGradientBrush innerBrush = new LinearGradientBrush(innerArea, innerTop, innerBottom, 90f);

                border.OuterPath = outerPath;
                border.InnerPath = innerPath;
                // Pens built from gradient brushes shade each stroke from its top colour to its
                // bottom colour.
                border.OuterPen = new Pen(outerBrush);
                border.InnerPen = new Pen(innerBrush);
            }

            using (new GraphicsScope(context.GetGraphics()))
            {
                context.GetGraphics().DrawPath(border.OuterPen, border.OuterPath);
                context.GetGraphics().DrawPath(border.InnerPen, border.InnerPath);
            }

            return cache;
        }

        /// <summary>
        /// Draws a box with 2-pixel bevels on all four corners: a solid fill covers only a strip at
        /// the bottom and the border is stroked over the whole outline, all cached in a
        /// SeparatorState.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual IDisposable DrawSeparator2(GraphicsContext context, Rectangle bounds, RibbonElementState elementState, RibbonColorTable colorTable, IDisposable cache)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return cache;
            }

            Color borderColor = colorTable.GetRibbonBackColor1(elementState);
            Color fillColor = colorTable.GetRibbonBackColor2(elementState);

            bool rebuild = true;
            SeparatorState separator = cache as SeparatorState;
            if (separator != null)
            {
                rebuild = !separator.Matches(bounds, borderColor, fillColor);
            }
            else
            {
                if (cache != null)
                {
                    cache.Dispose();
                }
                separator = new SeparatorState(bounds, borderColor, fillColor);
                cache = separator;
            }

            if (rebuild)
            {
                separator.Dispose();
                GraphicsPath path = new GraphicsPath();
                path.AddLine(bounds.Left + 2, bounds.Top, bounds.Right - 3, bounds.Top);
                path.AddLine(bounds.Right - 3, bounds.Top, bounds.Right - 1, bounds.Top + 2);
                path.AddLine(bounds.Right - 1, bounds.Top + 2, bounds.Right - 1, bounds.Bottom - 3);
                path.AddLine(bounds.Right - 1, bounds.Bottom - 3, bounds.Right - 3, bounds.Bottom - 1);
                path.AddLine(bounds.Right - 3, bounds.Bottom - 1, bounds.Left + 2, bounds.Bottom - 1);
                path.AddLine(bounds.Left + 2, bounds.Bottom - 1, bounds.Left, bounds.Bottom - 3);
                path.AddLine(bounds.Left, bounds.Bottom - 3, bounds.Left, bounds.Top + 2);
                path.AddLine(bounds.Left, bounds.Top + 2, bounds.Left + 2, bounds.Top);
                separator.Path = path;
                separator.FillBrush = new SolidBrush(fillColor);
                separator.BorderPen = new Pen(borderColor);
            }

            // The strip is inset one pixel on the left and right, starts BorderHeight pixels above
            // Bottom and is BorderHeight-1 tall, so it stops one row short of the bottom edge
            // where the border line runs.
            Rectangle bottomArea = new Rectangle(bounds.Left + 1, bounds.Bottom - BorderHeight, bounds.Width - 2, BorderHeight - 1);
            // The fill is painted before the border so the stroked path lies on top of the strip's
            // edges.
            context.GetGraphics().FillRectangle(separator.FillBrush, bottomArea);

            using (new GraphicsScope(context.GetGraphics()))
            {
                context.GetGraphics().DrawPath(separator.BorderPen, separator.Path);
            }

            return cache;
        }

        /// <summary>
        /// Fills the whole bounds with a vertical gradient from colour 1 to colour 2 shaped by
        /// InnerBlend, cached in a GradientState.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual IDisposable DrawGradientBackground(GraphicsContext context, Rectangle bounds, RibbonElementState elementState, RibbonColorTable colorTable, IDisposable cache)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return cache;
            }

            Color topColor = colorTable.GetRibbonBackColor1(elementState);
            Color bottomColor = colorTable.GetRibbonBackColor2(elementState);

            bool rebuild = true;
            GradientState gradient = cache as GradientState;
            if (gradient != null)
            {
                rebuild = !gradient.Matches(bounds, topColor, bottomColor);
            }
            else
            {
                if (cache != null)
                {
                    cache.Dispose();
                }
                gradient = new GradientState(bounds, topColor, bottomColor);
                cache = gradient;
            }

            if (rebuild)
            {
                gradient.Dispose();
                RectangleF area = new RectangleF((float)(bounds.Left - 1), (float)(bounds.Top - 1), (float)(bounds.Width + 2), (float)(bounds.Height + 2));
                gradient.Brush = new LinearGradientBrush(area, topColor, bottomColor, 90f);
                gradient.Brush.Blend = InnerBlend;
            }

            // The rectangle filled is the bounds themselves, not the enlarged gradient area, so
            // the exact end colours fall one pixel outside what is painted.
            context.GetGraphics().FillRectangle(gradient.Brush, bounds);
            return cache;
        }
    }
}
