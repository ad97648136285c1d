/*
 * Paints three parts of a ribbon tab with GDI+: a shaded button body, a border outline with cut
 * corners, and a panel frame with right-edge strips and a glow. Each method takes an IDisposable
 * cache object from the caller and returns the one the caller should keep and pass back on the
 * next paint. A cache of the expected painter type is reused, and its pens, brushes and paths are
 * rebuilt only when a layout check reports a mismatch. Any other object is disposed and replaced
 * by a new painter. After that, a call only fills and strokes the cached objects.
 */
namespace Ribbon.Rendering
{
    using TabRenderingHelpers;
    using RibbonBackColors;
    using BorderPainting;
    using PaintContexts;
    using SmoothingScopes;
    using RibbonDrawStates;
    using MultiBrushPainting;
    using PathBorderPainting;
    using ElementRenderers;
    using Styling4;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Runtime.CompilerServices;
    using Utilities;

    public partial class RibbonTabRenderer : RendererBase
    {
        /// <summary>
        /// Draws a button body into cr from the cached ActiveTabPainter, building it if needed, and
        /// returns that painter as the cache for the next call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual IDisposable DrawButtonBody(ControlState g, PaintContext cr, Rectangle bounds, RenderContext elementType, Color topColor, Color bottomColor, IDisposable res)
        {
            // A zero or negative width returns the cache untouched and draws nothing.
            if (bounds.Width <= 0)
            {
                return res;
            }
            // A non-positive height also draws nothing. The type check below is skipped, so a
            // cache of another type is neither disposed nor replaced.
            if (bounds.Height > 0)
            {
                ActiveTabPainter n;
                bool rebuild = true;
                if (res is ActiveTabPainter)
                {
                    n = (ActiveTabPainter) res;
                    // A reused painter is rebuilt only when MatchesLayout reports that bounds or
                    // either color differ.
                    rebuild = !MatchesLayout(n, bounds, topColor, bottomColor);
                }
                else
                {
                    if (res != null)
                    {
                        res.Dispose();
                    }
                    // A new painter keeps rebuild true, so it is always filled before its first
                    // draw.
                    n = new ActiveTabPainter(bounds, topColor, bottomColor);
                    res = n;
                }
                if (rebuild)
                {
                    // Dispose is called on the same painter that is then refilled and returned; it
                    // is not swapped for a new object.
                    n.Dispose();
                    n.PaintBorder(bounds, elementType);
                    n.BorderPen = new Pen(topColor);
                    switch (elementType)
                    {
                        case RenderContext.Document:
                            n.FillBrush = new SolidBrush(ContextChecks.BlendColors(topColor, 0.2f, bottomColor, 0.8f));
                            // The gradient rectangle starts one pixel below bounds.Y with the same
                            // height. For bounds (0,0,40,20) it spans y 1 to 21, and 90f runs the
                            // gradient top to bottom. SetSigmaBellShape(0.33f) makes the end color
                            // peak a third of the way down and fade toward both edges.
                            n.GradientBrush = new LinearGradientBrush(new RectangleF((float) bounds.X, (float) (bounds.Y + 1), (float) bounds.Width, (float) bounds.Height), MixColors(topColor, 0.3f, bottomColor, 0.7f), ContextChecks.BlendColors(topColor, 0.6f, bottomColor, 0.4f), 90f);
                            n.GradientBrush.SetSigmaBellShape(0.33f);
                            // Translucent white (alpha 0x40) for the highlight ellipse; the
                            // pressed case below uses a stronger alpha of 100.
                            SetCenterColor(n.HighlightBrush, Color.FromArgb(0x40, Color.White));
                            break;

                        case RenderContext.HighlightButtonPressedBack:
                            n.FillBrush = new SolidBrush(bottomColor);
                            n.GradientBrush = new LinearGradientBrush(new RectangleF((float) bounds.X, (float) (bounds.Y + 1), (float) bounds.Width, (float) bounds.Height), ContextChecks.BlendColors(topColor, 0.3f, bottomColor, 0.7f), ContextChecks.BlendColors(topColor, 0.6f, bottomColor, 0.4f), 90f);
                            n.GradientBrush.SetSigmaBellShape(0.33f);
                            SetCenterColor(n.HighlightBrush, Color.FromArgb(100, Color.White));
                            break;

                        case RenderContext.FormEdge:
                            n.FillBrush = new SolidBrush(ContextChecks.BlendColors(topColor, 0.5f, bottomColor, 0.5f));
                            n.GradientBrush = new LinearGradientBrush(new RectangleF((float) bounds.X, (float) (bounds.Y + 1), (float) bounds.Width, (float) bounds.Height), ContextChecks.BlendColors(topColor, 0.3f, bottomColor, 0.7f), ContextChecks.BlendColors(topColor, 0.75f, bottomColor, 0.25f), 90f);
                            // A focus of 0 puts the peak color at the top edge instead of a third
                            // of the way down.
                            n.GradientBrush.SetSigmaBellShape(0f);
                            SetCenterColor(n.HighlightBrush, Color.FromArgb(90, GetGlowColor()));
                            break;

                        case RenderContext.HighlightButtonEdge:
                            n.FillBrush = new SolidBrush(GetLightColor(bottomColor));
                            n.GradientBrush = new LinearGradientBrush(new RectangleF((float) bounds.X, (float) (bounds.Y + 1), (float) bounds.Width, (float) bounds.Height), ContextChecks.BlendColors(topColor, 0.3f, bottomColor, 0.7f), ContextChecks.BlendColors(topColor, 0.6f, bottomColor, 0.4f), 90f);
                            SetBellShape(n.GradientBrush, 0.33f);
                            // This case sets an opaque light tint as the highlight center, not
                            // translucent white.
                            n.HighlightBrush.CenterColor = GetLightColor(bottomColor);
                            break;
                    }
                }
                // Paint order: fill the outer path, stroke the top edge, fill the inner gradient,
                // then paint the highlight ellipse. The ellipse is clipped to the inner path so it
                // stays inside the border.
                cr.GetGraphics().FillPath(n.FillBrush, n.OuterPath);
                using (new GraphicsStateScope(cr.GetGraphics()))
                {
                    DrawPathOn(GetContextGraphics(cr), n.BorderPen, n.TopEdgePath);
                }
                FillPathOn(cr.GetGraphics(), n.GradientBrush, n.InnerPath);
                using (new ClipScope(cr.GetGraphics(), n.InnerPath))
                {
                    cr.GetGraphics().FillPath(n.HighlightBrush, n.EllipsePath);
                }
            }
            return res;
        }

        /// <summary>
        /// Draws a border outline with 2-pixel cut corners from a cached PathBorderPainter,
        /// optionally filling the back first. Returns the painter as the cache.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual IDisposable DrawBorderOutline(PaintContext g, Rectangle bounds, RenderContext elementType, RibbonColorScheme leftItem, bool drawBack, bool selected, IDisposable res)
        {
            if (bounds.Width <= 0)
            {
                return res;
            }
            if (bounds.Height <= 0)
            {
                return res;
            }
            // The border gradient runs between the scheme's first and second back colors for
            // elementType; both are also part of the cache match.
            Color ribbonBackColor1 = leftItem.GetRibbonBackColor1(elementType);
            Color ribbonBackColor2 = GetBackColor2(leftItem, elementType);
            bool flag = true;
            PathBorderPainter t;
            if (res is PathBorderPainter)
            {
                t = (PathBorderPainter) res;
                flag = !MatchesLayout(t, bounds, ribbonBackColor1, ribbonBackColor2);
            }
            else
            {
                if (res != null)
                {
                    res.Dispose();
                }
                t = new PathBorderPainter(bounds, ribbonBackColor1, ribbonBackColor2);
                res = t;
            }
            if (flag)
            {
                t.Dispose();
                // Rebuilds four paths. Only the one stored as LeftPath is a full loop, and the
                // others are open polylines.
                GraphicsPath path = new GraphicsPath();
                GraphicsPath path2 = new GraphicsPath();
                GraphicsPath path3 = new GraphicsPath();
                GraphicsPath path4 = new GraphicsPath();
                // Outer outline: the right and bottom sides are inset by 2 and each corner is a
                // 2-pixel diagonal. For bounds (0,0,20,10) it runs
                // (2,0)→(16,0)→(18,2)→(18,6)→(16,8)→(2,8)→(0,6)→(0,2)→(2,0).
                path.AddLine(bounds.Left + 2, bounds.Top, bounds.Right - 4, bounds.Top);
                AddLineToPath(path, bounds.Right - 4, bounds.Top, bounds.Right - 2, bounds.Top + 2);
                path.AddLine(bounds.Right - 2, bounds.Top + 2, bounds.Right - 2, bounds.Bottom - 4);
                AddLineToPath(path, bounds.Right - 2, bounds.Bottom - 4, bounds.Right - 4, bounds.Bottom - 2);
                path.AddLine(bounds.Right - 4, bounds.Bottom - 2, bounds.Left + 2, bounds.Bottom - 2);
                path.AddLine(bounds.Left + 2, bounds.Bottom - 2, bounds.Left, bounds.Bottom - 4);
                path.AddLine(bounds.Left, bounds.Bottom - 4, bounds.Left, bounds.Top + 2);
                path.AddLine(bounds.Left, bounds.Top + 2, bounds.Left + 2, bounds.Top);
                // Inner line one pixel inside the outline along the top and left sides, stored as
                // RightPath.
                path2.AddLine(bounds.Right - 4, bounds.Top + 1, bounds.Left + 2, bounds.Top + 1);
                AddLineToPath(path2, bounds.Left + 2, bounds.Top + 1, bounds.Left + 1, bounds.Top + 2);
                path2.AddLine(bounds.Left + 1, bounds.Top + 2, bounds.Left + 1, bounds.Bottom - 4);
                // Lines along the right edge (x Right-1) and bottom edge (y Bottom-1), outside the
                // outline, stored as TopPath.
                AddLineToPath(path3, bounds.Right - 1, bounds.Top + 2, bounds.Right - 1, bounds.Bottom - 3);
                AddLineToPath(path3, bounds.Right - 1, bounds.Bottom - 3, bounds.Right - 3, bounds.Bottom - 1);
                AddLineToPath(path3, bounds.Right - 3, bounds.Bottom - 1, bounds.Left + 3, bounds.Bottom - 1);
                // Full loop one pixel inside the outline, stored as BottomPath and stroked only
                // when selected.
                path4.AddLine(bounds.Left + 2, bounds.Top + 1, bounds.Right - 4, bounds.Top + 1);
                path4.AddLine(bounds.Right - 4, bounds.Top + 1, bounds.Right - 3, bounds.Top + 2);
                path4.AddLine(bounds.Right - 3, bounds.Top + 2, bounds.Right - 3, bounds.Bottom - 4);
                path4.AddLine(bounds.Right - 3, bounds.Bottom - 4, bounds.Right - 4, bounds.Bottom - 3);
                AddLineToPath(path4, bounds.Right - 4, bounds.Bottom - 3, bounds.Left + 2, bounds.Bottom - 3);
                path4.AddLine(bounds.Left + 2, bounds.Bottom - 3, bounds.Left + 1, bounds.Bottom - 4);
                path4.AddLine(bounds.Left + 1, bounds.Bottom - 4, bounds.Left + 1, bounds.Top + 2);
                path4.AddLine(bounds.Left + 1, bounds.Top + 2, bounds.Left + 2, bounds.Top + 1);
                // The pen's gradient rectangle extends one pixel beyond bounds on every side, so
                // the two colors fall just outside the stroked pixels.
                t.BorderPen = new Pen(new LinearGradientBrush(new RectangleF((float) (bounds.Left - 1), (float) (bounds.Top - 1), (float) (bounds.Width + 2), (float) (bounds.Height + 2)), ribbonBackColor1, ribbonBackColor2, 90f));
                // Interior rectangle; for bounds (0,0,20,10) it is (2,1,16,6).
                t.ContentBounds = new Rectangle(bounds.Left + 2, bounds.Top + 1, bounds.Width - 4, bounds.Height - 4);
                t.LeftPath = path;
                t.RightPath = path2;
                t.TopPath = path3;
                t.BottomPath = path4;
            }
            if (drawBack)
            {
                // Selected items fill with BackBrush, others with DarkFillBrush. Without a
                // rebuild, the cached ContentBounds is used.
                g.GetGraphics().FillRectangle(selected ? BackBrush : DarkFillBrush, t.ContentBounds);
            }
            using (new GraphicsStateScope(g.GetGraphics()))
            {
                g.GetGraphics().DrawPath(t.BorderPen, t.LeftPath);
                // Unselected items get the inner and outer lines in OutlinePen; selected items get
                // the inner loop in the shadow pen instead.
                if (!selected)
                {
                    g.GetGraphics().DrawPath(OutlinePen, t.RightPath);
                    g.GetGraphics().DrawPath(OutlinePen, t.TopPath);
                }
            }
            if (selected)
            {
                DrawPathOn(g.GetGraphics(), GetShadowPen(), t.BottomPath);
            }
            return res;
        }

        /// <summary>
        /// Draws a tab panel frame from a cached MultiBrushPainter: a right-edge strip, an optional
        /// side fill and optional edge lines. The flags choose what is drawn. Returns the painter
        /// as the cache.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual IDisposable DrawPanelFrame(bool calendarGridEdge, PaintContext g, Rectangle bounds, RenderContext elementType, RibbonColorScheme leftItem, IDisposable res, bool drawLeftSide, bool drawRightSide, bool isContextualTab)
        {
            if ((bounds.Height <= 0) || (bounds.Width <= 0))
            {
                return res;
            }
            // Five scheme colors for elementType feed the three gradients and the solid
            // bottom-line pen.
            Color ribbonBackColor1 = GetBackColor1(leftItem, elementType);
            Color ribbonBackColor2 = leftItem.GetRibbonBackColor2(elementType);
            Color topColor = GetBackColor3(leftItem, elementType);
            Color bottomColor = leftItem.GetRibbonBackColor4(elementType);
            Color borderColor = leftItem.GetRibbonBackColor5(elementType);
            bool rebuild = true;
            MultiBrushPainter tabColors;
            if (res is MultiBrushPainter)
            {
                tabColors = (MultiBrushPainter) res;
                // Rebuilds when InvokeDrawBorder returns false. It receives the bounds, all five
                // colors, drawRightSide and isContextualTab. None of the brushes depend on
                // drawLeftSide or calendarGridEdge.
                rebuild = !InvokeDrawBorder(tabColors, bounds, ribbonBackColor1, ribbonBackColor2, topColor, bottomColor, borderColor, drawRightSide, isContextualTab);
            }
            else
            {
                if (res != null)
                {
                    res.Dispose();
                }
                tabColors = new MultiBrushPainter(bounds, ribbonBackColor1, ribbonBackColor2, topColor, bottomColor, borderColor, drawRightSide, isContextualTab);
                res = tabColors;
            }
            if (rebuild)
            {
                tabColors.Dispose();
                // Shared gradient rectangle, one pixel larger than bounds on every side.
                RectangleF bounds2 = new RectangleF((float) (bounds.X - 1), (float) (bounds.Y - 1), (float) (bounds.Width + 2), (float) (bounds.Height + 2));
                // The colors are passed in reverse order (second, then first), so the gradient
                // runs from the second color at the top to the first at the bottom.
                tabColors.PrimaryBrush = new LinearGradientBrush(bounds2, ribbonBackColor2, ribbonBackColor1, 90f);
                tabColors.SecondaryBrush = new LinearGradientBrush(bounds2, bottomColor, topColor, 90f);
                tabColors.TertiaryBrush = new LinearGradientBrush(bounds2, borderColor, ribbonBackColor2, 90f);
                tabColors.PrimaryBrush.Blend = EdgeBlend3;
                tabColors.SecondaryBrush.Blend = EdgeBlend3;
                tabColors.TertiaryBrush.Blend = EdgeBlend3;
                // Both gradient pens stroke with their brushes, so the colors vary along the
                // line's length.
                tabColors.PrimaryPen = new Pen(tabColors.SecondaryBrush);
                tabColors.SecondaryPen = new Pen(tabColors.TertiaryBrush);
                tabColors.TertiaryPen = new Pen(borderColor);
                GraphicsPath shineGraphicsPath = new GraphicsPath();
                // The glow ellipse starts halfway down and is as tall as bounds, so its lower half
                // falls below the frame. For bounds (0,0,60,20) it is (0,10,57,20).
                AddEllipseToPath(shineGraphicsPath, new Rectangle(bounds.X, bounds.Y + (bounds.Height / 2), bounds.Width - 3, bounds.Height));
                tabColors.CenterBrush = new PathGradientBrush(shineGraphicsPath);
                tabColors.CenterBrush.SurroundColors = new Color[] { Color.Transparent };
                // Contextual tabs wider than 50 pixels use CenterGlowWide and narrower ones
                // CenterGlowNarrow. Non-contextual tabs use CenterGlowPlain.
                tabColors.CenterBrush.CenterColor = isContextualTab ? ((bounds.Width > 50) ? CenterGlowWide : CenterGlowNarrow) : CenterGlowPlain;
                // The glow center sits on the bottom edge, at the ellipse's horizontal middle.
                // With width 60, (60-3)/2 gives 28 by integer division.
                tabColors.CenterBrush.CenterPoint = new PointF(bounds.X + (bounds.Width - 3) / 2, bounds.Bottom);
                // This rectangle is one pixel taller than bounds, not two. Contextual tabs pass
                // EdgeColorSelected as both colors, giving a uniform fill.
                tabColors.QuaternaryBrush = new LinearGradientBrush(new RectangleF((float) (bounds.X - 1), (float) (bounds.Y - 1), (float) (bounds.Width + 2), (float) (bounds.Height + 1)), isContextualTab ? EdgeColorSelected : EdgeColorNormal, isContextualTab ? EdgeColorSelected : BorderLightColor, 90f);
                tabColors.AccentBrush = new LinearGradientBrush(new RectangleF((float) (bounds.X - 1), (float) (bounds.Y - 1), (float) (bounds.Width + 2), (float) (bounds.Height + 2)), isContextualTab ? Color.Empty : EdgeColorNormal, isContextualTab ? HighlightBorderColor : GripDarkColor, 90f);
                tabColors.QuaternaryBrush.Blend = DipBlend;
            }
            // Unless calendarGridEdge is set, a 3-pixel strip is filled at the right edge and a
            // line is drawn at Right-2 down to Bottom-1.
            if (!calendarGridEdge)
            {
                g.GetGraphics().FillRectangle(tabColors.PrimaryBrush, bounds.Right - 3, bounds.Top, 3, bounds.Height);
                g.GetGraphics().DrawLine(tabColors.PrimaryPen, bounds.Right - 2, bounds.Top, bounds.Right - 2, bounds.Bottom - 1);
            }
            if (drawRightSide || drawLeftSide)
            {
                // The left-side fill covers all but the last two columns. Otherwise the edge
                // gradient and then the glow are layered over all but the last column and row.
                if (drawLeftSide)
                {
                    FillRectangleOn(g.GetGraphics(), tabColors.AccentBrush, bounds.X, bounds.Y, bounds.Width - 2, bounds.Height);
                }
                else
                {
                    ((Graphics) GetContextGraphics(g)).FillRectangle(tabColors.QuaternaryBrush, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                    FillRectangleOn(g.GetGraphics(), tabColors.CenterBrush, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                }
                if (!calendarGridEdge)
                {
                    // The separator at Right-3 is drawn only without the left-side fill and only
                    // for non-contextual tabs.
                    if (!drawLeftSide && !isContextualTab)
                    {
                        DrawLineOn(GetContextGraphics(g), tabColors.SecondaryPen, bounds.Right - 3, bounds.Top, bounds.Right - 3, bounds.Bottom - 1);
                    }
                    if (drawRightSide)
                    {
                        // Bottom line at Bottom-1, drawn from Right-3 back to Left in the solid
                        // border color.
                        DrawLineOn(g.GetGraphics(), tabColors.TertiaryPen, bounds.Right - 3, bounds.Bottom - 1, bounds.Left, bounds.Bottom - 1);
                    }
                }
            }
            // If neither side flag is set, only the right-edge strip is drawn, and with
            // calendarGridEdge nothing is drawn.
            return res;
        }
    }
}
