/*
 * Paints ribbon tab and header backgrounds with GDI+. Edge painters draw bevel lines using the
 * tab's own pens and the class-wide static pens. Path builders draw nothing; they store a path,
 * inset bounds and gradient brush on a TabRenderer. GetCachedBackground keeps a HeaderRenderer
 * between calls and rebuilds its paths, brushes and pens only when size, colours or orientation
 * change, then fills and outlines it. Callers must keep the returned IDisposable and pass it back
 * on the next call so the cache can be reused.
 */
using ElementRenderers;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using Layout;
using Painting;
using Rendering.Headers;
using Styling4;
using Tabs;
using Utilities;
using TextDrawing;
using SmoothingScopes;
using PaintContexts;
using RibbonBackColors;
using TabDrawing;

namespace Ribbon.Rendering
{
  public partial class RibbonTabRenderer : RendererBase
  {
    /// <summary>
    /// Paints the bevel for a tab edge on the right of bounds: shadow columns at Right-1 and
    /// Right-2, then a shorter focus column over the outer one, then highlight and border strokes
    /// running leftward along the top and bottom. Because Rectangle.Bottom is exclusive, the
    /// BorderPen2 stroke at Bottom and the BorderPen stroke at Top-1 fall just outside bounds.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void PaintRightEdge(Rectangle bounds, TabRenderer tab, Graphics graphics)
    {
      graphics.DrawLine(tab.ShadowPen, bounds.Right - 1, bounds.Bottom - 2, bounds.Right - 1, bounds.Top + 1);
      graphics.DrawLine(tab.ShadowPen, bounds.Right - 2, bounds.Bottom - 3, bounds.Right - 2, bounds.Top + 2);
      graphics.DrawLine(tab.FocusPen, bounds.Right - 1, bounds.Bottom - 4, bounds.Right - 1, bounds.Top + 3);
      // Highlight and border strokes are drawn inside a GraphicsStateScope on the same graphics.
      // The corner diagonals use float endpoints such as Bottom-1.5 and Top+0.5, so they start
      // between pixel rows.
      using (new GraphicsStateScope(graphics))
      {
        graphics.DrawLine(tab.HighlightPen, (float) (bounds.Right - 1), (float) bounds.Bottom - 1.5f, (float) (bounds.Right - 3), (float) (bounds.Bottom - 3));
        graphics.DrawLine(tab.HighlightPen, bounds.Right - 3, bounds.Bottom - 3, bounds.Left + 2, bounds.Bottom - 3);
        graphics.DrawLine(tab.HighlightPen, (float) (bounds.Right - 1), (float) bounds.Top + 0.5f, (float) (bounds.Right - 3), (float) (bounds.Top + 2));
        graphics.DrawLine(tab.HighlightPen, bounds.Right - 3, bounds.Top + 2, bounds.Left + 2, bounds.Top + 2);
        graphics.DrawLine(RibbonTabRenderer.BorderPen2, bounds.Right - 2, bounds.Bottom, bounds.Left + 8, bounds.Bottom);
        graphics.DrawLine(RibbonTabRenderer.DarkBorderPen, bounds.Right - 3, bounds.Bottom - 1, bounds.Left + 5, bounds.Bottom - 1);
        graphics.DrawLine(RibbonTabRenderer.CheckPen, bounds.Right - 3, bounds.Top, bounds.Left + 3, bounds.Top);
        graphics.DrawLine(RibbonTabRenderer.BorderPen, bounds.Right - 2, bounds.Top - 1, bounds.Left + 7, bounds.Top - 1);
      }
    }

    /// <summary>
    /// Builds the fill shape for a tab and draws nothing. The path goes from the lower left corner
    /// along the bottom, up the right side with cut corners, and back along the top to Left, Top.
    /// It is never closed explicitly, so FillPath closes it with a straight segment.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void BuildTopGradientPath(Rectangle bounds, Color startColor, Color endColor, TabRenderer tab)
    {
      GraphicsPath graphicsPath = new GraphicsPath();
      graphicsPath.AddLine(bounds.Left + 1, bounds.Bottom - 1, bounds.Left + 2, bounds.Bottom - 2);
      graphicsPath.AddLine((float) (bounds.Left + 2), (float) (bounds.Bottom - 2), (float) bounds.Right - 2.5f, (float) (bounds.Bottom - 2));
      graphicsPath.AddLine((float) bounds.Right - 2.5f, (float) (bounds.Bottom - 2), (float) (bounds.Right - 1), (float) (bounds.Bottom - 4));
      graphicsPath.AddLine(bounds.Right - 1, bounds.Bottom - 4, bounds.Right - 1, bounds.Top + 3);
      graphicsPath.AddLine(bounds.Right - 1, bounds.Top + 3, (float) bounds.Right - 2.5f, bounds.Top + 1);
      graphicsPath.AddLine((float) bounds.Right - 2.5f, bounds.Top + 1, bounds.Left + 2, bounds.Top + 1);
      graphicsPath.AddLine(bounds.Left + 2, bounds.Top + 1, bounds.Left, bounds.Top);
      // Shrinks the tab's content area: for bounds (0,0,100,30) this gives (0,4,96,22). The brush
      // rectangle then grows that area by one pixel on each side, giving (-1,3,98,24).
      tab.Bounds = new Rectangle(bounds.Left, bounds.Top + 4, bounds.Width - 4, bounds.Height - 8);
      RectangleF rectangle = new RectangleF((float) (tab.Bounds.Left - 1), (float) (tab.Bounds.Top - 1), (float) (tab.Bounds.Width + 2), (float) (tab.Bounds.Height + 2));
      // An angle of 180 degrees runs the gradient horizontally from right to left, so startColor
      // lies on the right.
      tab.GradientBrush = new LinearGradientBrush(rectangle, startColor, endColor, 180f);
      tab.TabPath = graphicsPath;
    }

    /// <summary>
    /// Mirror image of PaintRightEdge for an edge on the left. The shadow and focus columns sit at
    /// Left and Left+1, and the top and bottom strokes run rightward, stopping between Right-9 and
    /// Right-3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void PaintLeftEdge(Rectangle bounds, TabRenderer tab, Graphics graphics)
    {
      graphics.DrawLine(tab.ShadowPen, bounds.Left, bounds.Bottom - 2, bounds.Left, bounds.Top + 1);
      graphics.DrawLine(tab.ShadowPen, bounds.Left + 1, bounds.Bottom - 3, bounds.Left + 1, bounds.Top + 2);
      graphics.DrawLine(tab.FocusPen, bounds.Left, bounds.Bottom - 4, bounds.Left, bounds.Top + 3);
      using (new GraphicsStateScope(graphics))
      {
        graphics.DrawLine(tab.HighlightPen, (float) bounds.Left, (float) bounds.Bottom - 1.5f, (float) (bounds.Left + 2), (float) (bounds.Bottom - 3));
        graphics.DrawLine(tab.HighlightPen, bounds.Left + 2, bounds.Bottom - 3, bounds.Right - 3, bounds.Bottom - 3);
        graphics.DrawLine(tab.HighlightPen, (float) bounds.Left, (float) bounds.Top + 0.5f, (float) (bounds.Left + 2), (float) (bounds.Top + 2));
        graphics.DrawLine(tab.HighlightPen, bounds.Left + 2, bounds.Top + 2, bounds.Right - 3, bounds.Top + 2);
        graphics.DrawLine(RibbonTabRenderer.BorderPen2, bounds.Left + 1, bounds.Bottom, bounds.Right - 9, bounds.Bottom);
        graphics.DrawLine(RibbonTabRenderer.DarkBorderPen, bounds.Left + 2, bounds.Bottom - 1, bounds.Right - 6, bounds.Bottom - 1);
        graphics.DrawLine(RibbonTabRenderer.CheckPen, bounds.Left + 2, bounds.Top, bounds.Right - 4, bounds.Top);
        graphics.DrawLine(RibbonTabRenderer.BorderPen, bounds.Left + 1, bounds.Top - 1, bounds.Right - 8, bounds.Top - 1);
      }
    }

    /// <summary>
    /// Counterpart of BuildTopGradientPath. This path runs down the left side, across the bottom
    /// with cut corners, and up the right side to Right-1, Top+1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void BuildBottomGradientPath(Rectangle bounds, Color startColor, Color endColor, TabRenderer tab)
    {
      GraphicsPath graphicsPath = new GraphicsPath();
      graphicsPath.AddLine(bounds.Left, bounds.Top + 1, bounds.Left + 1, bounds.Top + 2);
      graphicsPath.AddLine(bounds.Left + 1, bounds.Top + 2, bounds.Left + 1, (float) bounds.Bottom - 2.5f);
      graphicsPath.AddLine(bounds.Left + 1, (float) bounds.Bottom - 2.5f, bounds.Left + 3, bounds.Bottom - 1);
      graphicsPath.AddLine(bounds.Left + 3, bounds.Bottom - 1, bounds.Right - 4, bounds.Bottom - 1);
      graphicsPath.AddLine((float) (bounds.Right - 4), (float) (bounds.Bottom - 1), (float) (bounds.Right - 2), (float) bounds.Bottom - 2.5f);
      graphicsPath.AddLine((float) (bounds.Right - 2), (float) bounds.Bottom - 2.5f, (float) (bounds.Right - 2), (float) (bounds.Top + 2));
      graphicsPath.AddLine(bounds.Right - 2, bounds.Top + 2, bounds.Right - 1, bounds.Top + 1);
      // For bounds (0,0,100,30) the content area becomes (4,0,92,26), and the brush rectangle
      // becomes (3,-1,94,28).
      tab.Bounds = new Rectangle(bounds.Left + 4, bounds.Top, bounds.Width - 8, bounds.Height - 4);
      RectangleF rectangle = new RectangleF((float) (tab.Bounds.Left - 1), (float) (tab.Bounds.Top - 1), (float) (tab.Bounds.Width + 2), (float) (tab.Bounds.Height + 2));
      // An angle of 270 degrees runs the gradient upward, so startColor lies at the bottom.
      tab.GradientBrush = new LinearGradientBrush(rectangle, startColor, endColor, 270f);
      tab.TabPath = graphicsPath;
    }

    /// <summary>
    /// Transposed bevel for an edge along the top. The shadow and focus strokes are horizontal at
    /// Top and Top+1, and the highlights drop vertically at Left+2 and Right-3. The BorderPen2
    /// stroke at Left-1 and the BorderPen stroke at Right lie outside bounds.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void PaintTopEdge(Rectangle bounds, TabRenderer tab, Graphics graphics)
    {
      graphics.DrawLine(tab.ShadowPen, bounds.Left + 1, bounds.Top, bounds.Right - 2, bounds.Top);
      graphics.DrawLine(tab.ShadowPen, bounds.Left + 2, bounds.Top + 1, bounds.Right - 3, bounds.Top + 1);
      graphics.DrawLine(tab.FocusPen, bounds.Left + 3, bounds.Top, bounds.Right - 4, bounds.Top);
      using (new GraphicsStateScope(graphics))
      {
        graphics.DrawLine(tab.HighlightPen, bounds.Left + 0.5f, (float) bounds.Top, (float) (bounds.Left + 2), (float) (bounds.Top + 2));
        graphics.DrawLine(tab.HighlightPen, bounds.Left + 2, bounds.Top + 2, bounds.Left + 2, bounds.Bottom - 3);
        graphics.DrawLine(tab.HighlightPen, bounds.Right - 1.5f, (float) bounds.Top, (float) (bounds.Right - 3), (float) (bounds.Top + 2));
        graphics.DrawLine(tab.HighlightPen, bounds.Right - 3, bounds.Top + 2, bounds.Right - 3, bounds.Bottom - 3);
        graphics.DrawLine(RibbonTabRenderer.BorderPen2, bounds.Left - 1, bounds.Top + 1, bounds.Left - 1, bounds.Bottom - 9);
        graphics.DrawLine(RibbonTabRenderer.DarkBorderPen, bounds.Left, bounds.Top + 2, bounds.Left, bounds.Bottom - 6);
        graphics.DrawLine(RibbonTabRenderer.CheckPen, bounds.Right - 1, bounds.Top + 2, bounds.Right - 1, bounds.Bottom - 4);
        graphics.DrawLine(RibbonTabRenderer.BorderPen, bounds.Right, bounds.Top + 1, bounds.Right, bounds.Bottom - 8);
      }
    }

    /// <summary>
    /// Returns the cache object the caller must store and pass back. It is the incoming cache when
    /// bounds has no area or when a HeaderRenderer is reused. Otherwise it is a new HeaderRenderer
    /// that replaces and disposes any other object.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual IDisposable GetCachedBackground(PaintContext context, Rectangle bounds, RenderContext renderContext, RibbonColorScheme colors, BarOrientation orientation, IDisposable cache, bool active)
    {
      // Nothing is painted for zero or negative size, and the old cache is handed back untouched.
      if (bounds.Width <= 0)
        return cache;
      if (bounds.Height <= 0)
        return cache;
      Color color1 = colors.GetRibbonBackColor1(renderContext);
      Color color2 = colors.GetRibbonBackColor2(renderContext);
      Color color3 = colors.GetRibbonBackColor3(renderContext);
      Color color4 = colors.GetRibbonBackColor4(renderContext);
      Color color5 = colors.GetRibbonBackColor5(renderContext);
      // An inactive header darkens the accent to 65% of its colour and 35% black before it is
      // matched against the cache and used for the outline and accent brush.
      if (color5 != Color.Empty && !active)
        color5 = ContextChecks.BlendColors(color5, 0.65f, Color.Black, 0.35f);
      // rebuild stays true for a newly created header, so a fresh cache entry is always filled in
      // before use.
      bool rebuild = true;
      HeaderRenderer header;
      if (cache != null && cache is HeaderRenderer)
      {
        header = (HeaderRenderer) cache;
        // Matching uses color1 as read from the scheme, before the accent override below, and
        // color5 after the inactive blend. Toggling active therefore forces a rebuild when an
        // accent is set.
        rebuild = !header.MatchesRectColorsAndOrientation(bounds, color1, color2, color3, color4, color5, orientation);
      }
      else
      {
        // A cache of some other type is disposed before it is replaced, because the caller keeps
        // only the returned reference.
        if (cache != null)
          cache.Dispose();
        header = new HeaderRenderer(bounds, color1, color2, color3, color4, color5, orientation);
        cache = header;
      }
      if (rebuild)
      {
        // The header is disposed and then refilled below with new paths, brushes and pens. The
        // same object stays the cache.
        header.Dispose();
        if (color5 != Color.Empty)
        {
          // With an accent present, the outline pen uses the accent at alpha 196 in place of the
          // scheme's first colour.
          color1 = Color.FromArgb(196, color5);
        }
        // Builds the orientation's paths and brushes on header. color2 and color3 are the gradient
        // ends, and color5 is the accent.
        switch (orientation)
        {
          case BarOrientation.Top:
            this.BuildOutlinePaths(bounds, color2, color3, color5, header);
            break;
          case BarOrientation.Bottom:
            this.CreateEdgeGradient(bounds, color2, color3, color5, header);
            break;
          case BarOrientation.Left:
            this.CreateTabGradient(bounds, color2, color3, color5, header);
            break;
          case BarOrientation.Right:
            this.CreateCheckedGradient(bounds, color2, color3, color5, header);
            break;
        }
        // Pens are created after the switch, so they use the possibly overridden color1.
        header.BorderPen = new Pen(color1);
        header.SeparatorPen = new Pen(color4);
      }
      // Paint order matters: gradient fill, then the accent wash over the inner outline path, then
      // the border drawn over both, then the orientation-specific edge strokes on top.
      context.GetGraphics().FillPath(header.GradientBrush, header.HeaderPath);
      if (color5 != Color.Empty)
        context.GetGraphics().FillPath(header.AccentBrush, header.OutlinePath);
      using (new GraphicsStateScope(context.GetGraphics()))
        context.GetGraphics().DrawPath(header.BorderPen, header.HeaderPath);
      // The edge strokes run on every call, cached or not, because only paths, brushes and pens
      // are kept.
      switch (orientation)
      {
        case BarOrientation.Top:
          this.DrawPressedBorder(bounds, header, context.GetGraphics());
          break;
        case BarOrientation.Bottom:
          this.DrawTopEdge(bounds, header, context.GetGraphics());
          break;
        case BarOrientation.Left:
          this.DrawFlatBorder(bounds, header, context.GetGraphics());
          break;
        case BarOrientation.Right:
          this.DrawLeftEdge(bounds, header, context.GetGraphics());
          break;
      }
      return cache;
    }

    /// <summary>
    /// Fills header for a top orientation. HeaderPath is the outer shape with two-pixel cut
    /// corners, filled by a vertical BorderGradientBlend gradient. OutlinePath is an inset shape
    /// with one-pixel corners, filled by a faint accent wash. Both paths are left open at the
    /// bottom.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void BuildOutlinePaths(
      Rectangle bounds,
      Color startColor,
      Color endColor,
      Color accentColor,
      HeaderRenderer header)
    {
      GraphicsPath graphicsPath1 = new GraphicsPath();
      GraphicsPath graphicsPath2 = new GraphicsPath();
      graphicsPath1.AddLine(bounds.Left, bounds.Bottom - 2, bounds.Left + 1, bounds.Bottom - 3);
      graphicsPath1.AddLine(bounds.Left + 1, bounds.Bottom - 3, bounds.Left + 1, bounds.Top + 1);
      graphicsPath1.AddLine(bounds.Left + 1, bounds.Top + 1, bounds.Left + 3, bounds.Top);
      graphicsPath1.AddLine(bounds.Left + 3, bounds.Top, bounds.Right - 4, bounds.Top);
      graphicsPath1.AddLine(bounds.Right - 4, bounds.Top, bounds.Right - 2, bounds.Top + 1);
      graphicsPath1.AddLine(bounds.Right - 2, bounds.Top + 1, bounds.Right - 2, bounds.Bottom - 3);
      graphicsPath1.AddLine(bounds.Right - 2, bounds.Bottom - 3, bounds.Right - 1, bounds.Bottom - 2);
      // The brush rectangle extends one pixel past bounds on every side, so the gradient ends fall
      // just outside the painted shape.
      RectangleF rectangle = new RectangleF((float) (bounds.Left - 1), (float) (bounds.Top - 1), (float) (bounds.Width + 2), (float) (bounds.Height + 2));
      header.GradientBrush = new LinearGradientBrush(rectangle, startColor, endColor, 90f);
      header.GradientBrush.Blend = RibbonTabRenderer.BorderGradientBlend;
      header.HeaderPath = graphicsPath1;
      // bounds is a struct parameter, so this inset changes only the local copy. For (0,0,100,30)
      // it gives (2,2,97,28): Right moves from 100 to 99, and Bottom stays 30.
      bounds.X += 2;
      bounds.Y += 2;
      bounds.Width -= 3;
      bounds.Height -= 2;
      graphicsPath2.AddLine(bounds.Left, bounds.Bottom - 2, bounds.Left + 1, bounds.Bottom - 3);
      graphicsPath2.AddLine(bounds.Left + 1, bounds.Bottom - 3, bounds.Left + 1, bounds.Top + 1);
      graphicsPath2.AddLine(bounds.Left + 1, bounds.Top + 1, bounds.Left + 2, bounds.Top);
      graphicsPath2.AddLine(bounds.Left + 2, bounds.Top, bounds.Right - 3, bounds.Top);
      graphicsPath2.AddLine(bounds.Right - 3, bounds.Top, bounds.Right - 2, bounds.Top + 1);
      graphicsPath2.AddLine(bounds.Right - 2, bounds.Top + 1, bounds.Right - 2, bounds.Bottom - 3);
      graphicsPath2.AddLine(bounds.Right - 2, bounds.Bottom - 3, bounds.Right - 1, bounds.Bottom - 2);
      RectangleF accentRectangle = new RectangleF((float) (bounds.Left - 1), (float) (bounds.Top - 1), (float) (bounds.Width + 2), (float) (bounds.Height + 2));
      // The accent wash fades downward from the accent at alpha 32 to transparent, shaped by
      // FadeGradientBlend.
      header.AccentBrush = new LinearGradientBrush(accentRectangle, Color.FromArgb(32, accentColor), Color.Transparent, 90f);
      header.AccentBrush.Blend = RibbonTabRenderer.FadeGradientBlend;
      header.OutlinePath = graphicsPath2;
    }
  }
}
