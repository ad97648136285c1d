using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TextDrawing;
using LayoutContexts;

namespace Ribbon.Rendering
{
    // The obfuscator's call stubs RibbonTabRenderer.OutlinesAndFrames (active tab, border outline and tab colour backs) and the pieces beside it names (see the Calls piece).
    public partial class RibbonTabRenderer
    {
        // Draw and fill calls on the paint's Graphics, the scheme's colours by number, the two-colour cache
        // test, brush settings, the light colour ControlPaint gives; the glow colour and shadow pen stubs
        // hand out the statics of those names, and one more colour static (reads Empty like its siblings).
        private static readonly Color CenterGlowWide;
        private static Graphics GetContextGraphics(LayoutContext context) { return context.GetGraphics(); }
        private static void DrawPathOn(Graphics graphics, Pen pen, GraphicsPath path) { graphics.DrawPath(pen, path); }
        private static void FillPathOn(Graphics graphics, Brush brush, GraphicsPath path) { graphics.FillPath(brush, path); }
        private static void FillRectangleOn(Graphics graphics, Brush brush, int x, int y, int width, int height) { graphics.FillRectangle(brush, x, y, width, height); }
        private static void DrawLineOn(Graphics graphics, Pen pen, int x1, int y1, int x2, int y2) { graphics.DrawLine(pen, x1, y1, x2, y2); }
        private static void DrawLineOn(Graphics graphics, Pen pen, Point start, Point end) { graphics.DrawLine(pen, start, end); }
        private static void AddLineToPath(GraphicsPath path, int x1, int y1, int x2, int y2) { path.AddLine(x1, y1, x2, y2); }
        private static Color GetBackColor1(RibbonBackColors.RibbonColorScheme scheme, Styling4.RenderContext state) { return scheme.GetRibbonBackColor1(state); }
        private static Color GetBackColor2(RibbonBackColors.RibbonColorScheme scheme, Styling4.RenderContext state) { return scheme.GetRibbonBackColor2(state); }
        private static Color GetBackColor3(RibbonBackColors.RibbonColorScheme scheme, Styling4.RenderContext state) { return scheme.GetRibbonBackColor3(state); }
        private static bool MatchesLayout(RectTwoColorMatching.RectTwoColorMatcher painter, Rectangle bounds, Color c1, Color c2) { return painter.MatchesRectAndTwoColors(bounds, c1, c2); }
        private static Color MixColors(Color c1, float f1, Color c2, float f2) { return Utilities.ContextChecks.MixColors(c1, f1, c2, f2); }
        private static void SetCenterColor(PathGradientBrush brush, Color color) { brush.CenterColor = color; }
        private static void SetBellShape(LinearGradientBrush brush, float focus) { brush.SetSigmaBellShape(focus); }
        private static Color GetLightColor(Color color) { return ControlPaint.Light(color); }
        private static Color GetGlowColor() { return GlowColor; }
        private static Pen GetShadowPen() { return DarkBorderPen; }
    }
}
