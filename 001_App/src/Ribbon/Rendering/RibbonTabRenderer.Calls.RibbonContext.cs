using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TextDrawing;

namespace Ribbon.Rendering
{
    // The obfuscator's call stubs RibbonTabRenderer.RibbonContext (contextual tab and round application button) names (see the Calls piece).
    public partial class RibbonTabRenderer
    {
        // The context colour is the scheme's fifth back colour (as OfficeRibbonRenderer, which overrides
        // DrawRibbonTabContext, reads it); the shade is the black .19 darkens accents with; the base of the
        // highlight gradients is white; the round button's shapes are ellipses (its border draws them). The
        // ring colour is a static like its siblings (reads Empty).
        private static readonly Color InnerRingColor;
        private static Color GetRibbonContextColor(RibbonBackColors.RibbonColorScheme scheme, Styling4.RenderContext state) { return scheme.GetRibbonBackColor5(state); }
        private static Color GetRibbonBackColor3(RibbonBackColors.RibbonColorScheme scheme, Styling4.RenderContext state) { return scheme.GetRibbonBackColor3(state); }
        private static Color MergeColors(Color c1, float f1, Color c2, float f2) { return Utilities.ContextChecks.MixColors(c1, f1, c2, f2); }
        private static bool MatchesRectAndFiveColors(RectFiveColorMatching.RectFiveColorMatcher cache, Rectangle bounds, Color c1, Color c2, Color c3, Color c4, Color c5) { return cache.MatchesRectAndFiveColors(bounds, c1, c2, c3, c4, c5); }
        private static Color GetBaseColor() { return Color.White; }
        private static Color GetShadeColor() { return Color.Black; }
        private static void FillArea(Graphics graphics, Brush brush, Rectangle bounds) { graphics.FillRectangle(brush, bounds); }
        private static void FillShape(Graphics graphics, Brush brush, RectangleF bounds) { graphics.FillEllipse(brush, bounds); }
        private static void AddPathFigure(GraphicsPath path, RectangleF bounds) { path.AddEllipse(bounds); }

        /// <summary>
        /// The inner glow layer of the round button, which no piece holds: the button builds its brush
        /// (BottomBrush, white fading out) and bounds (TopBounds) for it and nothing else uses them.
        /// </summary>
        protected virtual void DrawRibbonInnerGlow(Graphics graphics, global::App.Rendering.Tiles.TiledGradientRenderer cache, Styling4.RenderContext state, Color centerColor, Color midColor, Color edgeColor)
        {
            graphics.FillEllipse(cache.BottomBrush, cache.TopBounds);
        }
    }
}
