using System;
using System.Drawing;
using System.Windows.Forms;
using ContentModel2;
using PaintContexts;
using TextDrawing;
using ElementRenderers;
using Styling4;
using Xunit;

namespace App.Tests.Render3
{
    public class BasePaletteContentTests
    {
        private class Text : ImageProviders.ElementStyle
        {
            public Image GetImage(RenderContext state) { return null; }
            public Color GetImageTransparentColor(RenderContext state) { return Color.Empty; }
            public string GetShortText() { return "Wide text"; }
            public string GetLongText() { return ""; }
        }

        // A control's text goes through the form's palette to its base palette for the text kind the
        // control names (its alignment, font and colours), then the renderer lays it out in its 3x3 grid
        // and draws it: the text is shown and paints pixels.
        [Theory]
        [InlineData(ContentKind.TabDock)]
        [InlineData(ContentKind.HeaderPrimary)]
        [InlineData(ContentKind.ButtonCommand)]
        public void ControlTextIsLaidOutAndDrawnThroughTheBasePalette(ContentKind kind)
        {
            using (var palette = new PaletteComponents.PaletteComponent())
            using (var owner = new Control())
            using (var target = new Bitmap(120, 30))
            using (var g = Graphics.FromImage(target))
            {
                var renderer = (RendererBase)Factories2.RendererFactory.CreateRenderer();
                var content = new Painting2.DetailStyle(new Eventing.RenderArgs(palette), kind);
                var bounds = new Rectangle(0, 0, 120, 30);
                g.Clear(Color.White);
                using (var context = new PaintContext(owner, g, bounds, renderer))
                {
                    IDisposable layout = renderer.LayoutContent(context, bounds, content, new Text(), BarOrientation.Top, false, RenderContext.Normal, false);
                    renderer.DrawContent(context, bounds, content, layout, BarOrientation.Top, false, RenderContext.Normal, false, false);
                    Assert.True(renderer.GetContentShortTextDisplayed(layout));
                }
                int painted = 0;
                for (int x = 0; x < bounds.Width; x++)
                    for (int y = 0; y < bounds.Height; y++)
                        if (target.GetPixel(x, y).ToArgb() != Color.White.ToArgb())
                            painted++;
                Assert.True(painted > 20);
            }
        }
    }
}
