/*
 * Builds and paints ribbon tab shapes with GDI+ paths, pens and gradient brushes. PaintTabBody and
 * PaintBottomTab draw nothing: they compute geometry and store paths, rectangles, brushes and pens
 * on a StatefulGradientPanel. PaintTopEdge and PaintSideEdges then draw one-pixel lines with that
 * panel's RightBrush and HighlightBrush, so a panel must be built before either edge painter uses
 * it. PaintTabContent derives colours from the scheme and keeps a FrameRenderer as a reusable
 * cache. When bounds, colours or orientation change, it rebuilds the frame's shapes through an
 * orientation-specific builder such as PaintTabOutline, then fills and strokes the cached paths.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using RibbonBackColors;
using App.Rendering.StatefulGradients;
using PaintContexts;
using SmoothingScopes;
using TextDrawing;
using RibbonDrawStates;
using ElementRenderers;
using Rendering.Frames;
using Styling4;
using Utilities;

namespace Ribbon.Rendering
{
    public partial class RibbonTabRenderer : RendererBase
    {
        /// <summary>
        /// Draws nothing: it fills the panel with shapes and brushes for a body split side by side
        /// along its width, with a bevelled right edge. The outer path runs along the bottom, up
        /// the right side with small corner bevels and back along the top, leaving the left side
        /// open. The inner path is a short line one pixel inside the right edge.
        /// </summary>
        protected virtual void PaintTabBody(Rectangle bounds, Color borderColor, Color tintColor, StatefulGradientPanel panel)
        {
            GraphicsPath outerPath = new GraphicsPath();
            GraphicsPath innerPath = new GraphicsPath();
            GraphicsPath glowPath = new GraphicsPath();

            outerPath.AddLine(bounds.Left + 1, bounds.Bottom - 2, bounds.Right - 2.5f, bounds.Bottom - 2);
            outerPath.AddLine(bounds.Right - 2.5f, bounds.Bottom - 2, bounds.Right - 1, bounds.Bottom - 4);
            outerPath.AddLine(bounds.Right - 1, bounds.Bottom - 4, bounds.Right - 1, bounds.Top + 3);
            outerPath.AddLine(bounds.Right - 1, bounds.Top + 3, bounds.Right - 2.5f, bounds.Top + 1);
            outerPath.AddLine(bounds.Right - 2.5f, bounds.Top + 1, bounds.Left + 1, bounds.Top + 1);

            innerPath.AddLine(bounds.Right - 3, bounds.Bottom - 4, bounds.Right - 2, bounds.Bottom - 5);
            innerPath.AddLine(bounds.Right - 2, bounds.Bottom - 5, bounds.Right - 2, bounds.Top + 4);
            innerPath.AddLine(bounds.Right - 2, bounds.Top + 4, bounds.Right - 3, bounds.Top + 3);

            // The width minus three frame pixels is split in two, and any odd pixel goes to the
            // second part. For Width 20: available is 17, firstPart 8 and secondPart 9, so
            // ClientRect covers Right-10 to Right-2, InnerRect is the 9 pixels just left of it,
            // and glowArea spans both, 17 wide.
            int available = bounds.Width - 3;
            int firstPart = available / 2;
            int secondPart = available - firstPart;

            panel.ClientRect = new Rectangle(bounds.Right - 2 - firstPart, bounds.Top + 3, firstPart, bounds.Height - 6);
            panel.InnerRect = new Rectangle(bounds.Right - 2 - firstPart - secondPart, bounds.Top + 3, secondPart, bounds.Height - 6);
            Rectangle glowArea = new Rectangle(bounds.Right - 2 - firstPart - secondPart, bounds.Top + 3, firstPart + secondPart, bounds.Height - 6);

            // clientArea and TextBounds grow the two halves by half a pixel on each side
            // horizontally and one pixel vertically, so they slightly overhang the integer
            // rectangles.
            RectangleF clientArea = new RectangleF(panel.ClientRect.Left - 0.5f, panel.ClientRect.Top - 1f, panel.ClientRect.Width + 1, panel.ClientRect.Height + 2);
            panel.TextBounds = new RectangleF(panel.InnerRect.Left - 0.5f, panel.InnerRect.Top - 1f, panel.InnerRect.Width + 1, panel.InnerRect.Height + 2);

            // At 270 degrees the first colour sits at the bottom of clientArea and fades to
            // transparent at the top; the 90 degree BottomBrush runs the other way, and LeftBrush
            // goes from alpha 28 to alpha 125 white, left to right.
            panel.TopBrush = new LinearGradientBrush(clientArea, Color.FromArgb(85, tintColor), Color.Transparent, 270f);
            panel.TopBrush.Blend = FillBlend32;
            panel.BottomBrush = new LinearGradientBrush(clientArea, Color.FromArgb(85, tintColor), Color.Transparent, 90f);
            panel.BottomBrush.Blend = FillBlend32;
            panel.LeftBrush = new LinearGradientBrush(clientArea, Color.FromArgb(28, Color.White), Color.FromArgb(125, Color.White), 0f);
            panel.SolidFill = new SolidBrush(Color.FromArgb(85, tintColor));

            // The glow ellipse is glowArea stretched to 1.25 times its height and raised by an
            // eighth of its width, using integer division: for a 17 by 24 glowArea, Top moves up 2
            // and Height becomes 30. When either size is not positive, no ellipse is added,
            // glowPath stays empty and this method does not assign CenterGlowBrush.
            panel.LabelBounds = new RectangleF(glowArea.Left, glowArea.Top - glowArea.Width / 8, glowArea.Width, glowArea.Height * 1.25f);
            if (panel.LabelBounds.Width > 0f && panel.LabelBounds.Height > 0f)
            {
                glowPath.AddEllipse(panel.LabelBounds);
                panel.CenterGlowBrush = new PathGradientBrush(glowPath);
                panel.CenterGlowBrush.CenterColor = Color.FromArgb(48, Color.White);
                panel.CenterGlowBrush.CenterPoint = new PointF(panel.LabelBounds.Left + panel.LabelBounds.Width / 2f, panel.LabelBounds.Top + panel.LabelBounds.Height / 2f);
                panel.CenterGlowBrush.SurroundColors = new Color[] { Color.Transparent };
            }

            // The edge brushes are 0 degree gradients from transparent on the left, across a
            // rectangle one pixel beyond bounds at top and bottom, so they vary along the rows
            // that PaintTopEdge fills.
            RectangleF edgeArea = new RectangleF(bounds.Left, bounds.Top - 1, bounds.Width - 2, bounds.Height + 2);
            RectangleF accentArea = new RectangleF(bounds.Left, bounds.Top + 1, bounds.Width, bounds.Height - 2);

            panel.RightBrush = new LinearGradientBrush(edgeArea, Color.Transparent, GradientEndColor, 0f);
            panel.RightBrush.Blend = BackBlend;
            panel.HighlightBrush = new LinearGradientBrush(edgeArea, Color.Transparent, GlowColor, 0f);
            panel.HighlightBrush.Blend = HighlightBlend;
            // AccentBrush runs from GradientStartColor at the bottom to GradientEndColor at the
            // top, and AccentPen strokes with that gradient, while OutlinePen uses the passed
            // border colour.
            panel.AccentBrush = new LinearGradientBrush(accentArea, GradientStartColor, GradientEndColor, 270f);
            panel.AccentBrush.Blend = BorderBlend2;
            panel.AccentPen = new Pen(panel.AccentBrush);
            panel.OutlinePen = new Pen(borderColor);

            // The panel now holds all three paths. The ShadowPath slot receives the glow ellipse
            // path, which is empty when the ellipse was skipped.
            panel.OuterPath = outerPath;
            panel.InnerPath = innerPath;
            panel.ShadowPath = glowPath;
        }

        /// <summary>
        /// Draws four one-pixel rows, each Width-4 long starting at Left+1: rows Top and Bottom-1
        /// use RightBrush, and rows Top+2 and Bottom-3 use HighlightBrush. Both brushes must
        /// already be set on the panel.
        /// </summary>
        protected virtual void PaintTopEdge(Rectangle bounds, StatefulGradientPanel panel, Graphics graphics)
        {
            graphics.FillRectangle(panel.RightBrush, bounds.Left + 1, bounds.Top, bounds.Width - 4, 1);
            graphics.FillRectangle(panel.HighlightBrush, bounds.Left + 1, bounds.Top + 2, bounds.Width - 4, 1);
            graphics.FillRectangle(panel.RightBrush, bounds.Left + 1, bounds.Bottom - 1, bounds.Width - 4, 1);
            graphics.FillRectangle(panel.HighlightBrush, bounds.Left + 1, bounds.Bottom - 3, bounds.Width - 4, 1);
        }

        /// <summary>
        /// Rotated counterpart of PaintTabBody: the body is split top and bottom along its height,
        /// and the outer path runs down the left side, along the bevelled bottom and up the right,
        /// leaving the top open. Gradient angles turn 90 degrees to match. Like PaintTabBody, it
        /// only fills the panel.
        /// </summary>
        protected virtual void PaintBottomTab(Rectangle bounds, Color borderColor, Color tintColor, StatefulGradientPanel panel)
        {
            GraphicsPath outerPath = new GraphicsPath();
            GraphicsPath innerPath = new GraphicsPath();
            GraphicsPath glowPath = new GraphicsPath();

            outerPath.AddLine(bounds.Left + 1, bounds.Top + 1, bounds.Left + 1, bounds.Bottom - 2.5f);
            outerPath.AddLine(bounds.Left + 1, bounds.Bottom - 2.5f, bounds.Left + 3, bounds.Bottom - 1);
            outerPath.AddLine(bounds.Left + 3, bounds.Bottom - 1, bounds.Right - 4, bounds.Bottom - 1);
            outerPath.AddLine(bounds.Right - 4, bounds.Bottom - 1, bounds.Right - 2, bounds.Bottom - 2.5f);
            outerPath.AddLine(bounds.Right - 2, bounds.Bottom - 2.5f, bounds.Right - 2, bounds.Top + 1);

            innerPath.AddLine(bounds.Left + 3, bounds.Bottom - 3, bounds.Left + 4, bounds.Bottom - 2);
            innerPath.AddLine(bounds.Left + 4, bounds.Bottom - 2, bounds.Right - 5, bounds.Bottom - 2);
            innerPath.AddLine(bounds.Right - 5, bounds.Bottom - 2, bounds.Right - 4, bounds.Bottom - 3);

            // For Height 20: available is 17, so firstPart 8 holds ClientRect from Bottom-10 to
            // Bottom-2 and secondPart 9 holds InnerRect directly above it. Both start at Left+3
            // and are six pixels narrower than bounds.
            int available = bounds.Height - 3;
            int firstPart = available / 2;
            int secondPart = available - firstPart;

            panel.ClientRect = new Rectangle(bounds.Left + 3, bounds.Bottom - 2 - firstPart, bounds.Width - 6, firstPart);
            panel.InnerRect = new Rectangle(bounds.Left + 3, bounds.Bottom - 2 - firstPart - secondPart, bounds.Width - 6, secondPart);
            Rectangle glowArea = new Rectangle(bounds.Left + 3, bounds.Bottom - 2 - firstPart - secondPart, bounds.Width - 6, firstPart + secondPart);

            RectangleF clientArea = new RectangleF(panel.ClientRect.Left - 1, panel.ClientRect.Top - 0.5f, panel.ClientRect.Width + 2, panel.ClientRect.Height + 1);
            panel.TextBounds = new RectangleF(panel.InnerRect.Left - 1, panel.InnerRect.Top - 0.5f, panel.InnerRect.Width + 2, panel.InnerRect.Height + 1);

            panel.TopBrush = new LinearGradientBrush(clientArea, Color.FromArgb(85, tintColor), Color.Transparent, 180f);
            panel.TopBrush.Blend = FillBlend32;
            panel.BottomBrush = new LinearGradientBrush(clientArea, Color.FromArgb(85, tintColor), Color.Transparent, 0f);
            panel.BottomBrush.Blend = FillBlend32;
            panel.LeftBrush = new LinearGradientBrush(clientArea, Color.FromArgb(28, Color.White), Color.FromArgb(125, Color.White), 270f);
            panel.SolidFill = new SolidBrush(Color.FromArgb(85, tintColor));

            // Here the ellipse is widened to 1.25 times and shifted left by an eighth of its
            // width, and the centre glow is stronger, alpha 92 rather than 48. The centre point,
            // computed as Bottom minus half the height, is still the ellipse's midpoint.
            panel.LabelBounds = new RectangleF(glowArea.Left - glowArea.Width / 8, glowArea.Top, glowArea.Width * 1.25f, glowArea.Height);
            if (panel.LabelBounds.Width > 0f && panel.LabelBounds.Height > 0f)
            {
                glowPath.AddEllipse(panel.LabelBounds);
                panel.CenterGlowBrush = new PathGradientBrush(glowPath);
                panel.CenterGlowBrush.CenterColor = Color.FromArgb(92, Color.White);
                panel.CenterGlowBrush.CenterPoint = new PointF(panel.LabelBounds.Left + panel.LabelBounds.Width / 2f, panel.LabelBounds.Bottom - panel.LabelBounds.Height / 2f);
                panel.CenterGlowBrush.SurroundColors = new Color[] { Color.Transparent };
            }

            RectangleF edgeArea = new RectangleF(bounds.Left - 1, bounds.Top, bounds.Width + 2, bounds.Height - 2);
            RectangleF accentArea = new RectangleF(bounds.Left + 1, bounds.Top, bounds.Width - 2, bounds.Height);

            // These edge brushes run at 270 degrees, from transparent at the bottom of edgeArea to
            // the colour at the top, so they vary along the columns that PaintSideEdges fills.
            panel.RightBrush = new LinearGradientBrush(edgeArea, Color.Transparent, GradientEndColor, 270f);
            panel.RightBrush.Blend = BackBlend;
            panel.HighlightBrush = new LinearGradientBrush(edgeArea, Color.Transparent, GlowColor, 270f);
            panel.HighlightBrush.Blend = HighlightBlend;
            panel.AccentBrush = new LinearGradientBrush(accentArea, GradientStartColor, GradientEndColor, 180f);
            panel.AccentBrush.Blend = BorderBlend2;
            panel.AccentPen = new Pen(panel.AccentBrush);
            panel.OutlinePen = new Pen(borderColor);

            panel.OuterPath = outerPath;
            panel.InnerPath = innerPath;
            panel.ShadowPath = glowPath;
        }

        /// <summary>
        /// Draws four one-pixel columns from Top+1, each Height-4 tall: columns Left and Right-1
        /// use RightBrush, and columns Left+2 and Right-3 use HighlightBrush.
        /// </summary>
        protected virtual void PaintSideEdges(Rectangle bounds, StatefulGradientPanel panel, Graphics graphics)
        {
            graphics.FillRectangle(panel.RightBrush, bounds.Left, bounds.Top + 1, 1, bounds.Height - 4);
            graphics.FillRectangle(panel.HighlightBrush, bounds.Left + 2, bounds.Top + 1, 1, bounds.Height - 4);
            graphics.FillRectangle(panel.RightBrush, bounds.Right - 1, bounds.Top + 1, 1, bounds.Height - 4);
            graphics.FillRectangle(panel.HighlightBrush, bounds.Right - 3, bounds.Top + 1, 1, bounds.Height - 4);
        }

        /// <summary>
        /// Returns the object the caller should keep as cache for the next call: the same
        /// FrameRenderer when one was passed in, otherwise a new one, and any other cache object is
        /// disposed first. With empty bounds nothing is drawn and the cache comes back untouched.
        /// </summary>
        protected virtual IDisposable PaintTabContent(ControlState state, PaintContext context, Rectangle bounds, RenderContext renderContext, RibbonColorScheme scheme, BarOrientation orientation, IDisposable cache, bool isActive)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return cache;
            }

            // The five scheme colours become, in order, the border, fill, gradient start, gradient
            // end and tint colours; a Color.Empty tint leaves the first four unchanged.
            Color borderColor = scheme.GetRibbonBackColor1(renderContext);
            Color fillColor = scheme.GetRibbonBackColor2(renderContext);
            Color startColor = scheme.GetRibbonBackColor3(renderContext);
            Color endColor = scheme.GetRibbonBackColor4(renderContext);
            Color tintColor = scheme.GetRibbonBackColor5(renderContext);

            if (tintColor != Color.Empty)
            {
                // An inactive tab's tint is passed to BlendColors with weight 0.65, against white
                // at 0.35, before it is applied.
                if (!isActive)
                {
                    tintColor = ContextChecks.BlendColors(tintColor, 0.65f, Color.White, 0.35f);
                }

                // The tint replaces the border colour outright, while the fill and start colours
                // only take a 0.2 weight of the lightened tint and a 0.3 weight of the tint.
                borderColor = tintColor;
                fillColor = ContextChecks.BlendColors(fillColor, 0.8f, ControlPaint.Light(tintColor), 0.2f);
                startColor = ContextChecks.BlendColors(startColor, 0.7f, tintColor, 0.3f);
            }

            // rebuild only becomes false when an existing FrameRenderer reports matching bounds,
            // colours and orientation. A newly created frame keeps rebuild true, so its shapes are
            // built before first use.
            bool rebuild = true;
            FrameRenderer frame;
            if (cache is FrameRenderer)
            {
                frame = (FrameRenderer)cache;
                // The match is checked against the tinted colours, so a change in tint colour or
                // active state triggers a rebuild.
                rebuild = !frame.MatchesRectColorsAndOrientation(bounds, borderColor, fillColor, startColor, endColor, orientation);
            }
            else
            {
                if (cache != null)
                {
                    cache.Dispose();
                }

                frame = new FrameRenderer(bounds, borderColor, fillColor, startColor, endColor, orientation);
                cache = frame;
            }

            if (rebuild)
            {
                // Dispose is called on the frame before new paths, pen and brush are assigned to
                // it, and the same object is still returned as the cache afterward.
                frame.Dispose();

                // Each orientation has its own shape builder, which receives the start and end
                // colours for the frame's gradient brush.
                switch (orientation)
                {
                    case BarOrientation.Top:
                        PaintTabOutline(bounds, startColor, endColor, frame);
                        break;
                    case BarOrientation.Bottom:
                        DrawButtonOutline(bounds, startColor, endColor, frame);
                        break;
                    case BarOrientation.Left:
                        DrawInnerBorder(bounds, startColor, endColor, frame);
                        break;
                    case BarOrientation.Right:
                        DrawOuterBorder(bounds, startColor, endColor, frame);
                        break;
                }

                // The pen and brush are created after the outline builder, from the possibly
                // tinted colours.
                frame.BorderPen = new Pen(borderColor);
                frame.FillBrush = new SolidBrush(fillColor);
            }

            // Later drawing covers earlier drawing: the inner path is filled first, the outline is
            // stroked over it, and the gradient shadow path is filled last on top of both.
            context.GetGraphics().FillPath(frame.FillBrush, frame.InnerPath);
            using (new GraphicsStateScope(context.GetGraphics()))
            {
                context.GetGraphics().DrawPath(frame.BorderPen, frame.OuterPath);
            }
            context.GetGraphics().FillPath(frame.GradientBrush, frame.ShadowPath);

            return cache;
        }

        /// <summary>
        /// Builder for the top orientation: sets the frame's outer, inner and shadow paths and its
        /// gradient brush, leaving the pen and fill brush to PaintTabContent. The outer path leaves
        /// the bottom open and stops two pixels above Bottom. The inner path, which is used as the
        /// fill area, reaches one pixel lower and has a slightly smaller corner bevel.
        /// </summary>
        protected virtual void PaintTabOutline(Rectangle bounds, Color topColor, Color bottomColor, FrameRenderer frame)
        {
            GraphicsPath outerPath = new GraphicsPath();
            GraphicsPath innerPath = new GraphicsPath();
            GraphicsPath shadowPath = new GraphicsPath();

            outerPath.AddLine(bounds.Left, bounds.Bottom - 2, bounds.Left, bounds.Top + 1.75f);
            outerPath.AddLine(bounds.Left, bounds.Top + 1.75f, bounds.Left + 1, bounds.Top);
            outerPath.AddLine(bounds.Left + 1, bounds.Top, bounds.Right - 2, bounds.Top);
            outerPath.AddLine(bounds.Right - 2, bounds.Top, bounds.Right - 1, bounds.Top + 1.75f);
            outerPath.AddLine(bounds.Right - 1, bounds.Top + 1.75f, bounds.Right - 1, bounds.Bottom - 2);

            innerPath.AddLine(bounds.Left, bounds.Bottom - 1, bounds.Left, bounds.Top + 1.5f);
            innerPath.AddLine(bounds.Left, bounds.Top + 1.5f, bounds.Left + 1, bounds.Top);
            innerPath.AddLine(bounds.Left + 1, bounds.Top, bounds.Right - 2, bounds.Top);
            innerPath.AddLine(bounds.Right - 2, bounds.Top, bounds.Right - 1, bounds.Top + 1.5f);
            innerPath.AddLine(bounds.Right - 1, bounds.Top + 1.5f, bounds.Right - 1, bounds.Bottom - 1);

            // bounds is a struct parameter, so these changes affect only this local copy. The
            // shadow rectangle is inset 2 on the left and top and 1 on the right, and keeps the
            // original bottom. For bounds 0,0,40,24 it becomes 2,2,37,22, and the shadow path runs
            // from 2,23 up to 2,3, across from 3,2 to 37,2 and down to 38,23.
            bounds.X += 2;
            bounds.Y += 2;
            bounds.Width -= 3;
            bounds.Height -= 2;

            shadowPath.AddLine(bounds.Left, bounds.Bottom - 1, bounds.Left, bounds.Top + 1f);
            shadowPath.AddLine(bounds.Left, bounds.Top + 1f, bounds.Left + 1, bounds.Top);
            shadowPath.AddLine(bounds.Left + 1, bounds.Top, bounds.Right - 2, bounds.Top);
            shadowPath.AddLine(bounds.Right - 2, bounds.Top, bounds.Right - 1, bounds.Top + 1f);
            shadowPath.AddLine(bounds.Right - 1, bounds.Top + 1f, bounds.Right - 1, bounds.Bottom - 1);

            frame.OuterPath = outerPath;
            frame.InnerPath = innerPath;
            frame.ShadowPath = shadowPath;

            // The brush rectangle grows the inset bounds by one pixel all round. At 270 degrees
            // bottomColor sits at its bottom and topColor at its top, and DipBlend shapes the ramp
            // between them.
            frame.GradientBrush = new LinearGradientBrush(new RectangleF(bounds.X - 1, bounds.Y - 1, bounds.Width + 2, bounds.Height + 2), bottomColor, topColor, 270f);
            frame.GradientBrush.Blend = DipBlend;
        }
    }
}
