/*
 * Paints three ribbon elements with GDI+ gradients: a tab with cut corners, a background band and
 * a button. Each method receives a cache object the caller holds between paints. It reuses that
 * cache when the cache is the right panel type and still matches the current bounds and scheme
 * colors. Otherwise it rebuilds the paths, brushes and pens into the panel. The possibly replaced
 * cache is returned, so the caller must keep the return value and pass it in on the next call.
 * Drawing then runs in a fixed order: base fill, overlay fill in a ClipScope, outline in a
 * GraphicsStateScope, and finally single-pixel corner lines.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using TabRenderingHelpers;
using App.Rendering.PathPens;
using App.Rendering.PenGradients;
using App.Rendering.RectanglePens;
using RibbonBackColors;
using PaintContexts;
using SmoothingScopes;
using ElementRenderers;

namespace Ribbon.Rendering
{
  public partial class RibbonTabRenderer : RendererBase
  {
    /// <summary>
    /// Draws one tab using five ribbon back colors from the scheme. pressed swaps the bottom edge
    /// pens and paths, and dimmed fades the fifth color.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual IDisposable DrawRibbonTab(PaintContext context, Rectangle bounds, Styling4.RenderContext state, RibbonColorScheme scheme, bool pressed, bool dimmed, IDisposable cache)
    {
      // An empty rectangle draws nothing and hands back the incoming cache untouched, so a panel
      // built earlier is kept for later paints.
      if (bounds.Width <= 0 || bounds.Height <= 0)
        return cache;
      Color ribbonBackColor1 = scheme.GetRibbonBackColor1(state);
      Color ribbonBackColor2 = scheme.GetRibbonBackColor2(state);
      Color ribbonBackColor3 = scheme.GetRibbonBackColor3(state);
      Color ribbonBackColor4 = scheme.GetRibbonBackColor4(state);
      Color ribbonBackColor5 = scheme.GetRibbonBackColor5(state);
      // Alpha 146 is applied before the cache comparison, so toggling dimmed alone changes the
      // fifth color and forces a rebuild.
      if (dimmed)
        ribbonBackColor5 = Color.FromArgb(146, ribbonBackColor5);
      // Stays true for a freshly created panel, so its geometry is always built on first use.
      bool rebuild = true;
      PenGradientPanel panel;
      // A null cache or a cache of another panel type is disposed if present and replaced, and the
      // new panel becomes the value returned to the caller.
      if (cache == null || !(cache is PenGradientPanel))
      {
        if (cache != null)
          cache.Dispose();
        panel = new PenGradientPanel(bounds, ribbonBackColor1, ribbonBackColor2, ribbonBackColor3, ribbonBackColor4, ribbonBackColor5);
        cache = (IDisposable) panel;
      }
      else
      {
        panel = (PenGradientPanel) cache;
        // A reused panel is rebuilt only when the rectangle or any of the five colors differs from
        // what it was created with.
        rebuild = !panel.MatchesRectAndFiveColors(bounds, ribbonBackColor1, ribbonBackColor2, ribbonBackColor3, ribbonBackColor4, ribbonBackColor5);
      }
      Graphics graphics = context.GetGraphics();
      if (rebuild)
      {
        // The panel is disposed before new paths, brushes and pens are assigned to it, whether it
        // was just created or reused.
        panel.Dispose();
        GraphicsPath outlinePath = new GraphicsPath();
        GraphicsPath innerPath = new GraphicsPath();
        GraphicsPath shadowPath = new GraphicsPath();
        GraphicsPath clipPath = new GraphicsPath();
        // Octagon outline with 2-pixel cut corners, inset 1 on right and bottom. For bounds
        // (10,20,50,30), i.e. Right 60 and Bottom 50, it runs
        // (12,20)→(57,20)→(59,22)→(59,47)→(57,49)→(12,49)→(10,47)→(10,22) and back to (12,20).
        outlinePath.AddLine(bounds.Left + 2, bounds.Top, bounds.Right - 3, bounds.Top);
        outlinePath.AddLine(bounds.Right - 3, bounds.Top, bounds.Right - 1, bounds.Top + 2);
        outlinePath.AddLine(bounds.Right - 1, bounds.Top + 2, bounds.Right - 1, bounds.Bottom - 3);
        outlinePath.AddLine(bounds.Right - 1, bounds.Bottom - 3, bounds.Right - 3, bounds.Bottom - 1);
        outlinePath.AddLine(bounds.Right - 3, bounds.Bottom - 1, bounds.Left + 2, bounds.Bottom - 1);
        outlinePath.AddLine(bounds.Left + 2, bounds.Bottom - 1, bounds.Left, bounds.Bottom - 3);
        outlinePath.AddLine(bounds.Left, bounds.Bottom - 3, bounds.Left, bounds.Top + 2);
        outlinePath.AddLine(bounds.Left, bounds.Top + 2, bounds.Left + 2, bounds.Top);
        // shadowPath is only the inner bottom line, while innerPath is a U one pixel inside the
        // outline, open at the top. The pressed state draws the former, the normal state the
        // latter.
        shadowPath.AddLine(bounds.Left + 2, bounds.Bottom - 2, bounds.Right - 3, bounds.Bottom - 2);
        innerPath.AddLine(bounds.Left + 1, bounds.Top + 3, bounds.Left + 1, bounds.Bottom - 3);
        innerPath.AddLine(bounds.Left + 1, bounds.Bottom - 3, bounds.Left + 2, bounds.Bottom - 2);
        innerPath.AddLine(bounds.Left + 2, bounds.Bottom - 2, bounds.Right - 3, bounds.Bottom - 2);
        innerPath.AddLine(bounds.Right - 3, bounds.Bottom - 2, bounds.Right - 2, bounds.Bottom - 3);
        innerPath.AddLine(bounds.Right - 2, bounds.Bottom - 3, bounds.Right - 2, bounds.Top + 3);
        // An open stroke one pixel outside the outline, from the lower-left corner along the
        // bottom edge and up the right side.
        clipPath.AddLine(bounds.Left, bounds.Bottom - 2, bounds.Left + 2, bounds.Bottom);
        clipPath.AddLine(bounds.Left + 2, bounds.Bottom, bounds.Right - 3, bounds.Bottom);
        clipPath.AddLine(bounds.Right - 4, bounds.Bottom, bounds.Right, bounds.Bottom - 3);
        clipPath.AddLine(bounds.Right, bounds.Bottom - 3, bounds.Right, bounds.Top + 3);
        // Fades from transparent to the second back color at a 95° angle, which gives the inner
        // stroke a gradient that is nearly vertical.
        LinearGradientBrush rightBrush = new LinearGradientBrush(bounds, Color.Transparent, ribbonBackColor2, 95f);
        panel.RightPen = new Pen((Brush) rightBrush);
        // One pixel wider on each side and one pixel taller than bounds, so the gradient ends fall
        // outside the stroked clipPath.
        Rectangle rect = new Rectangle(bounds.Left - 1, bounds.Top, bounds.Width + 2, bounds.Height + 1);
        LinearGradientBrush topBrush = new LinearGradientBrush(rect, AlirO5ZqPCr, HighlightBorderColor, 90f);
        LinearGradientBrush bottomBrush = new LinearGradientBrush(rect, AlirO5ZqPCr, MenuBackColorLight, 90f);
        panel.TopPen = new Pen((Brush) topBrush);
        panel.BottomPen = new Pen((Brush) bottomBrush);
        panel.InnerPath = innerPath;
        panel.ShadowPath = shadowPath;
        // The main fill runs top to bottom from the third to the fourth color, shaped by
        // FadeBlend. The overlay runs from the fifth color to transparent, shaped by FillBlend.
        panel.FillBrush = new LinearGradientBrush(bounds, ribbonBackColor3, ribbonBackColor4, 90f);
        panel.FillBrush.Blend = FadeBlend;
        panel.HighlightBrush = new LinearGradientBrush(bounds, ribbonBackColor5, Color.Transparent, 90f);
        panel.HighlightBrush.Blend = FillBlend;
        panel.OuterPath = outlinePath;
        panel.ClipPath = clipPath;
        panel.LeftPen = new Pen(ribbonBackColor1);
      }
      // The base gradient is filled first, then the overlay is filled over the same shape inside a
      // ClipScope on the outline.
      graphics.FillPath((Brush) panel.FillBrush, panel.OuterPath);
      using (ClipScope clipScope = new ClipScope(graphics, panel.OuterPath))
      {
        graphics.FillPath((Brush) panel.HighlightBrush, panel.OuterPath);
      }
      // The left pen traces the full outline, and the gradient pen adds the inner stroke. Both are
      // drawn inside a GraphicsStateScope.
      using (GraphicsStateScope stateScope = new GraphicsStateScope(graphics))
      {
        graphics.DrawPath(panel.LeftPen, panel.OuterPath);
        graphics.DrawPath(panel.RightPen, pressed ? panel.ShadowPath : panel.InnerPath);
      }
      // pressed swaps the pens: DarkBorderPen becomes the corner pen and ArrowPen moves to the
      // right-hand edge line.
      Pen cornerPen = pressed ? DarkBorderPen : ArrowPen;
      Pen edgePen = pressed ? ArrowPen : CheckPen;
      graphics.DrawPath(pressed ? panel.BottomPen : panel.TopPen, panel.ClipPath);
      // Short strokes at the bottom-left and bottom-right corners. With Bottom 50 and Left 10, the
      // first two touch (10,49) to (11,50).
      graphics.DrawLine(cornerPen, bounds.Left, bounds.Bottom, bounds.Left, bounds.Bottom - 1);
      graphics.DrawLine(cornerPen, bounds.Left, bounds.Bottom - 1, bounds.Left + 1, bounds.Bottom);
      graphics.DrawLine(edgePen, bounds.Right, bounds.Bottom - 2, bounds.Right - 2, bounds.Bottom);
      graphics.DrawLine(cornerPen, bounds.Right, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom);
      // The caller must store this value, because it may be a different object from the cache
      // passed in.
      return cache;
    }

    /// <summary>
    /// Paints the ribbon band as two stacked gradient halves with edge lines. highlighted switches
    /// the top line to the horizontal gradient pen.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual IDisposable DrawRibbonBackground(PaintContext context, Rectangle bounds, Styling4.RenderContext state, RibbonColorScheme scheme, IDisposable cache, bool highlighted)
    {
      if (bounds.Width <= 0 || bounds.Height <= 0)
        return cache;
      Color ribbonBackColor1 = scheme.GetRibbonBackColor1(state);
      Color ribbonBackColor2 = scheme.GetRibbonBackColor2(state);
      Color ribbonBackColor3 = scheme.GetRibbonBackColor3(state);
      Color ribbonBackColor4 = scheme.GetRibbonBackColor4(state);
      Color ribbonBackColor5 = scheme.GetRibbonBackColor5(state);
      bool rebuild = true;
      RectanglePenPanel panel;
      // Only a RectanglePenPanel is reused. Null skips the Dispose call and falls into creation.
      if (cache is RectanglePenPanel)
      {
        panel = (RectanglePenPanel) cache;
        rebuild = !panel.MatchesRectAndFiveColors(bounds, ribbonBackColor1, ribbonBackColor2, ribbonBackColor3, ribbonBackColor4, ribbonBackColor5);
      }
      else
      {
        if (cache != null)
          cache.Dispose();
        panel = new RectanglePenPanel(bounds, ribbonBackColor1, ribbonBackColor2, ribbonBackColor3, ribbonBackColor4, ribbonBackColor5);
        cache = (IDisposable) panel;
      }
      Graphics graphics = context.GetGraphics();
      if (rebuild)
      {
        panel.Dispose();
        Rectangle rect = bounds;
        // Three rows are reserved at the bottom for the lines drawn at the end. Height 30 gives 27
        // and half 13, so InnerRect is 13 tall and OuterRect 14. Height 2 clamps to 0 and both
        // halves are empty.
        rect.Height = Math.Max(0, rect.Height - 3);
        int half = rect.Height / 2;
        panel.BoundsRect = rect;
        // These points are drawn as an open polyline down the left side, across the bottom and up
        // the right side, with no closing top segment.
        panel.PolygonPoints = new Point[4]
        {
          new Point(rect.X, bounds.Y),
          new Point(rect.X, rect.Bottom),
          new Point(rect.Right, rect.Bottom),
          new Point(rect.Right, rect.Top)
        };
        // InnerRect holds the top half of the reduced rect and OuterRect holds the rest, starting
        // half rows lower.
        panel.InnerRect = new Rectangle(rect.X, rect.Y, bounds.Width, half);
        panel.OuterRect = new Rectangle(rect.X, rect.Y + half, rect.Width, rect.Height - half);
        // Each gradient rectangle is inflated by one pixel left, right and up, so the colors at
        // the band edges sit slightly inside the gradient range.
        panel.TopBrush = new LinearGradientBrush(new RectangleF((float) (panel.InnerRect.X - 1), (float) (panel.InnerRect.Y - 1), (float) (panel.InnerRect.Width + 2), (float) (panel.InnerRect.Height + 1)), ribbonBackColor3, ribbonBackColor4, 90f);
        panel.BottomBrush = new LinearGradientBrush(new RectangleF((float) (panel.OuterRect.X - 1), (float) (panel.OuterRect.Y - 1), (float) (panel.OuterRect.Width + 2), (float) (panel.OuterRect.Height + 1)), ribbonBackColor4, ribbonBackColor5, 90f);
        panel.SolidFill = new SolidBrush(ribbonBackColor5);
        // Angle 0 makes this a left-to-right gradient in a strip 3 pixels high along the top,
        // shaped by CenterBlend.
        panel.SideBrush = new LinearGradientBrush(new RectangleF((float) (panel.InnerRect.X - 1), (float) (panel.InnerRect.Y - 1), (float) (panel.InnerRect.Width + 2), 3f), ribbonBackColor1, ribbonBackColor2, 0f);
        panel.SideBrush.Blend = CenterBlend;
        // The same gradient brush is reused as the top line pen when highlighted. Otherwise the
        // line is a solid first color.
        panel.OutlinePen = highlighted ? new Pen((Brush) panel.SideBrush) : new Pen(ribbonBackColor1);
        panel.SidePen = new Pen(ribbonBackColor2);
        // Three blends of the fifth and first colors with weights 0.4/0.6, 0.25/0.75 and 0.1/0.9,
        // used for the three bottom lines.
        panel.AccentPen = new Pen(Utilities.ContextChecks.MixColors(ribbonBackColor5, 0.4f, ribbonBackColor1, 0.6f));
        panel.FocusPen = new Pen(Utilities.ContextChecks.MixColors(ribbonBackColor5, 0.25f, ribbonBackColor1, 0.75f));
        panel.ShadowPen = new Pen(Utilities.ContextChecks.MixColors(ribbonBackColor5, 0.1f, ribbonBackColor1, 0.9f));
      }
      // The solid fill covers the full bounds, including the three reserved rows, before the
      // halves are painted over it.
      graphics.FillRectangle((Brush) panel.SolidFill, bounds);
      graphics.FillRectangle((Brush) panel.TopBrush, panel.InnerRect);
      graphics.FillRectangle((Brush) panel.BottomBrush, panel.OuterRect);
      graphics.DrawLine(panel.OutlinePen, panel.BoundsRect.X, panel.BoundsRect.Y, panel.BoundsRect.Right, panel.BoundsRect.Y);
      graphics.DrawLines(panel.SidePen, panel.PolygonPoints);
      // From top to bottom, the rows at Bottom-2, Bottom-1 and Bottom get the shadow, focus and
      // accent pens.
      graphics.DrawLine(panel.ShadowPen, bounds.X, bounds.Bottom - 2, bounds.Right, bounds.Bottom - 2);
      graphics.DrawLine(panel.FocusPen, bounds.X, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
      graphics.DrawLine(panel.AccentPen, bounds.X, bounds.Bottom, bounds.Right, bounds.Bottom);
      return cache;
    }

    /// <summary>
    /// Draws a button with the same cut-corner outline as the tab, but compares only three scheme
    /// colors and has no pressed or dimmed variants.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual IDisposable DrawRibbonButton(PaintContext context, Rectangle bounds, Styling4.RenderContext state, RibbonColorScheme scheme, IDisposable cache)
    {
      if (bounds.Width <= 0 || bounds.Height <= 0)
        return cache;
      Color ribbonBackColor1 = scheme.GetRibbonBackColor1(state);
      Color ribbonBackColor2 = scheme.GetRibbonBackColor2(state);
      Color ribbonBackColor3 = scheme.GetRibbonBackColor3(state);
      bool rebuild = true;
      PathPenPanel panel;
      if (cache is PathPenPanel)
      {
        panel = (PathPenPanel) cache;
        // Only the rectangle and the first three colors decide reuse. Changes to the other values
        // used in the brushes do not trigger a rebuild.
        rebuild = !panel.MatchesRectAndThreeColors(bounds, ribbonBackColor1, ribbonBackColor2, ribbonBackColor3);
      }
      else
      {
        if (cache != null)
          cache.Dispose();
        panel = new PathPenPanel(bounds, ribbonBackColor1, ribbonBackColor2, ribbonBackColor3);
        cache = (IDisposable) panel;
      }
      Graphics graphics = context.GetGraphics();
      if (rebuild)
      {
        panel.Dispose();
        GraphicsPath outlinePath = new GraphicsPath();
        GraphicsPath edgePath = new GraphicsPath();
        GraphicsPath glowPath = new GraphicsPath();
        // The geometry matches the tab: the same outline, the same inner U (edgePath) and the same
        // outer bottom-and-right stroke (glowPath).
        outlinePath.AddLine(bounds.Left + 2, bounds.Top, bounds.Right - 3, bounds.Top);
        outlinePath.AddLine(bounds.Right - 3, bounds.Top, bounds.Right - 1, bounds.Top + 2);
        outlinePath.AddLine(bounds.Right - 1, bounds.Top + 2, bounds.Right - 1, bounds.Bottom - 3);
        outlinePath.AddLine(bounds.Right - 1, bounds.Bottom - 3, bounds.Right - 3, bounds.Bottom - 1);
        outlinePath.AddLine(bounds.Right - 3, bounds.Bottom - 1, bounds.Left + 2, bounds.Bottom - 1);
        outlinePath.AddLine(bounds.Left + 2, bounds.Bottom - 1, bounds.Left, bounds.Bottom - 3);
        outlinePath.AddLine(bounds.Left, bounds.Bottom - 3, bounds.Left, bounds.Top + 2);
        outlinePath.AddLine(bounds.Left, bounds.Top + 2, bounds.Left + 2, bounds.Top);
        edgePath.AddLine(bounds.Left + 1, bounds.Top + 3, bounds.Left + 1, bounds.Bottom - 3);
        edgePath.AddLine(bounds.Left + 1, bounds.Bottom - 3, bounds.Left + 2, bounds.Bottom - 2);
        edgePath.AddLine(bounds.Left + 2, bounds.Bottom - 2, bounds.Right - 3, bounds.Bottom - 2);
        edgePath.AddLine(bounds.Right - 3, bounds.Bottom - 2, bounds.Right - 2, bounds.Bottom - 3);
        edgePath.AddLine(bounds.Right - 2, bounds.Bottom - 3, bounds.Right - 2, bounds.Top + 3);
        glowPath.AddLine(bounds.Left, bounds.Bottom - 2, bounds.Left + 2, bounds.Bottom);
        glowPath.AddLine(bounds.Left + 2, bounds.Bottom, bounds.Right - 3, bounds.Bottom);
        glowPath.AddLine(bounds.Right - 4, bounds.Bottom, bounds.Right, bounds.Bottom - 3);
        glowPath.AddLine(bounds.Right, bounds.Bottom - 3, bounds.Right, bounds.Top + 3);
        LinearGradientBrush highlightBrush = new LinearGradientBrush(bounds, Color.Transparent, ribbonBackColor2, 95f);
        panel.HighlightPen = new Pen((Brush) highlightBrush);
        Rectangle rect = new Rectangle(bounds.Left - 1, bounds.Top, bounds.Width + 2, bounds.Height + 1);
        LinearGradientBrush outerBrush = new LinearGradientBrush(rect, AlirO5ZqPCr, HighlightBorderColor, 90f);
        panel.OuterPen = new Pen((Brush) outerBrush);
        // The base fill runs from GetButtonGlowColor() to BaseColor with FillBlend25. The overlay
        // fades the third color at alpha 75 to transparent with EdgeBlend.
        panel.TopBrush = new LinearGradientBrush(bounds, GetButtonGlowColor(), BaseColor, 90f);
        panel.TopBrush.Blend = FillBlend25;
        panel.BottomBrush = new LinearGradientBrush(bounds, Color.FromArgb(75, ribbonBackColor3), Color.Transparent, 90f);
        panel.BottomBrush.Blend = EdgeBlend;
        panel.ShapePath = outlinePath;
        panel.EdgePath = edgePath;
        panel.GlowPath = glowPath;
        panel.InnerPen = new Pen(ribbonBackColor1);
      }
      // Same paint order as the tab: base fill, clipped overlay, outline and inner stroke in a
      // saved state, then the outer stroke.
      graphics.FillPath((Brush) panel.TopBrush, panel.ShapePath);
      using (ClipScope clipScope = new ClipScope(graphics, panel.ShapePath))
      {
        graphics.FillPath((Brush) panel.BottomBrush, panel.ShapePath);
      }
      using (GraphicsStateScope stateScope = new GraphicsStateScope(graphics))
      {
        graphics.DrawPath(panel.InnerPen, panel.ShapePath);
        graphics.DrawPath(panel.HighlightPen, panel.EdgePath);
      }
      graphics.DrawPath(panel.OuterPen, panel.GlowPath);
      // Same corner strokes as an unpressed tab: ArrowPen at the corners and CheckPen on the right
      // diagonal.
      graphics.DrawLine(ArrowPen, bounds.Left, bounds.Bottom, bounds.Left, bounds.Bottom - 1);
      graphics.DrawLine(ArrowPen, bounds.Left, bounds.Bottom - 1, bounds.Left + 1, bounds.Bottom);
      graphics.DrawLine(CheckPen, bounds.Right, bounds.Bottom - 2, bounds.Right - 2, bounds.Bottom);
      graphics.DrawLine(ArrowPen, bounds.Right, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom);
      // Returned so the caller can hold the current panel for the next paint.
      return cache;
    }
  }
}
