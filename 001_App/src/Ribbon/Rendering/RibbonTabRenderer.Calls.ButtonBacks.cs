using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TextDrawing;

namespace Ribbon.Rendering
{
    // The obfuscator's call stubs RibbonTabRenderer.ButtonBacks (button borders, flat, gradient and split backs) names (see the Calls piece).
    public partial class RibbonTabRenderer
    {
        // The scheme's colours by number, path line segments and the two-colour cache test.
        private static Color uetyccI3GZPfL2qgDrZI(RibbonBackColors.RibbonColorScheme scheme, Styling4.RenderContext state) { return scheme.GetRibbonBackColor1(state); }
        private static Color sa9Il3I3lujfq1QbDDLn(RibbonBackColors.RibbonColorScheme scheme, Styling4.RenderContext state) { return scheme.GetRibbonBackColor2(state); }
        private static Color oQIH6pI3yPJZtrZJKdZl(RibbonBackColors.RibbonColorScheme scheme, Styling4.RenderContext state) { return scheme.GetRibbonBackColor3(state); }
        private static void YWXPk4I4yWicpqNyuJ22(GraphicsPath path, float x1, float y1, float x2, float y2) { path.AddLine(x1, y1, x2, y2); }
        private static void iuPqleI4lE9HikTdZlcK(GraphicsPath path, float x1, float y1, float x2, float y2) { path.AddLine(x1, y1, x2, y2); }
        private static bool RiAy5DIM0YYYCsHExYQh(RectTwoColorMatching.RectTwoColorMatcher painter, Rectangle bounds, Color c1, Color c2) { return painter.MatchesRectAndTwoColors(bounds, c1, c2); }
    }
}
