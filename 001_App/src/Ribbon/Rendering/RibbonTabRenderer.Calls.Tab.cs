using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TextDrawing;

namespace Ribbon.Rendering
{
    // The obfuscator's call stubs Ribbon.Rendering.RibbonTabRenderer.cs (tab panels) names (see the Calls piece).
    public partial class RibbonTabRenderer
    {
        // The tab panel's cache test; the builders of the two orientations not named, by the side the
        // outline leaves open (Top open at the bottom).
        private static bool PanelMatches(global::App.Rendering.StatefulGradients.StatefulGradientPanel panel, Rectangle bounds, Color c1, Color c2, BarOrientation orientation) { return panel.TryApplyState(bounds, c1, c2, orientation); }
        private static void BuildTopTab(RibbonTabRenderer r, Rectangle bounds, Color c1, Color c2, global::App.Rendering.StatefulGradients.StatefulGradientPanel panel) { r.BuildTabPaths(bounds, c1, c2, panel); }
        private static void BuildRightTab(RibbonTabRenderer r, Rectangle bounds, Color c1, Color c2, global::App.Rendering.StatefulGradients.StatefulGradientPanel panel) { r.PaintTabBody(bounds, c1, c2, panel); }
    }
}
