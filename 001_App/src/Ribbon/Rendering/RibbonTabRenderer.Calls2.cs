using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TextDrawing;

namespace Ribbon.Rendering
{
    // More of the obfuscator's call stubs (see the Calls piece), for the pieces that draw through the
    // checkbox cache builders of .21.
    public partial class RibbonTabRenderer
    {
        // RibbonTabRenderer.TabContent/.RibbonElement/.ButtonSurface/.RibbonItem (tab frames, headers, buttons, checkboxes): the builder and edge
        // painter each orientation takes, by the side its outline leaves open (Top open at the bottom, as
        // the named cases of the same switches show); the colour the other build lightens with
        // ControlPaint.Light; the fill, stroke and cache calls. The blend reads null like its siblings.
        private static readonly Blend HighlightBlend;
        private static Color kH7yu0I3AAHAvG54Dlm7(RibbonBackColors.RibbonColorScheme colors, Styling4.RenderContext state) { return colors.GetRibbonBackColor4(state); }
        private static Color W9ob2pI3Vo7VIchoRQ7A(Color color) { return ControlPaint.Light(color); }
        private static Color TransparentColor() { return Color.Transparent; }
        private static void SSODuEI3RO0vF0PFpKfU(RibbonTabRenderer r, Rectangle bounds, Color start, Color end, global::Rendering.Frames.FrameRenderer frame) { r.DrawTabHeader(bounds, start, end, frame); }
        private static void DOyUANIGqqEn841h2wDL(object graphics, Brush brush, GraphicsPath path) { ((Graphics)graphics).FillPath(brush, path); }
        private static void jNYAdTIGf7aJsfxaigTt(Graphics graphics, Pen pen, GraphicsPath path) { graphics.DrawPath(pen, path); }
        private static void FillRect(Graphics graphics, Brush brush, Rectangle bounds) { graphics.FillRectangle(brush, bounds); }
        private static bool TabMatches(TabDrawing.TabRenderer tab, Rectangle bounds, Color c1, Color c2, Color c3, Color c4, Color c5, BarOrientation orientation) { return tab.MatchesRectColorsAndOrientation(bounds, c1, c2, c3, c4, c5, orientation); }
        private static void DisposeItem(IDisposable item) { item.Dispose(); }
        private static void BuildTabButtonPath(RibbonTabRenderer r, Rectangle bounds, Color start, Color end, TabDrawing.TabRenderer tab) { r.BuildButtonPath(bounds, start, end, tab); }
        private static void BuildTabBottomGradientPath(RibbonTabRenderer r, Rectangle bounds, Color start, Color end, TabDrawing.TabRenderer tab) { r.BuildBottomGradientPath(bounds, start, end, tab); }
        private static void BuildTabButtonGradientPath(RibbonTabRenderer r, Rectangle bounds, Color start, Color end, TabDrawing.TabRenderer tab) { r.BuildButtonGradientPath(bounds, start, end, tab); }
        private static void DrawTabButtonEdges(RibbonTabRenderer r, Rectangle bounds, TabDrawing.TabRenderer tab, object graphics) { r.DrawButtonEdges(bounds, tab, (Graphics)graphics); }
        private static void PaintTabLeftEdge(RibbonTabRenderer r, Rectangle bounds, TabDrawing.TabRenderer tab, Graphics graphics) { r.PaintLeftEdge(bounds, tab, graphics); }

        // RibbonTabRenderer.RibbonItem: the checkbox builder and edge painter by the side the outline leaves open.
        private static void TPDZyXIM57FpXoh8vTkp(RibbonTabRenderer r, Rectangle bounds, Color color, global::Rendering.Checkboxes.CheckboxRenderer box) { r.BuildFramePens(bounds, color, box); }
        private static void QQIDKnIMcSo7a2UoifrN(RibbonTabRenderer r, Rectangle bounds, Color color, global::Rendering.Checkboxes.CheckboxRenderer box) { r.BuildCurvePens(bounds, color, box); }
        private void O6F3ASUssl1(Rectangle bounds, global::Rendering.Checkboxes.CheckboxRenderer box, Graphics graphics) { PaintEdgeLines(bounds, box, graphics); }
        private static void AhFnrgIMnapUiWaEC9Lk(RibbonTabRenderer r, Rectangle bounds, global::Rendering.Checkboxes.CheckboxRenderer box, Graphics graphics) { r.PaintCornerLines(bounds, box, graphics); }

        // RibbonTabRenderer.CheckboxFrames (checkbox frames) and the pieces beside it: line and path segment calls; the
        // white line pen the other build draws the same lines with; a colour at another alpha.
        private static void DrawPenLine(Graphics graphics, object pen, float x1, float y1, float x2, float y2) { graphics.DrawLine((Pen)pen, x1, y1, x2, y2); }
        private static object GetLinePen() { return Pens.White; }
        private static void AddPathLine(GraphicsPath path, int x1, int y1, int x2, int y2) { path.AddLine(x1, y1, x2, y2); }
        private static void AddPathLineF(GraphicsPath path, float x1, float y1, float x2, float y2) { path.AddLine(x1, y1, x2, y2); }
        private static Color ApplyAlpha(int alpha, Color color) { return Color.FromArgb(alpha, color); }
    }
}
