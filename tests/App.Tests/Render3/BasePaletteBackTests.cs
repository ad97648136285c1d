using System.Drawing;
using System.Drawing.Drawing2D;
using PaintContexts;
using ElementKinds;
using TextDrawing;
using ElementRenderers;
using Styling4;
using Xunit;

namespace App.Tests.Render3
{
    public class BasePaletteBackTests
    {
        // With nothing overridden, the form's palette hands a dock tab, a header and a button to its base
        // palette: each kind is one the base palette answers, so its back paints at rest, under the mouse
        // (the state the controls call Tracking) and pressed, the button in another colour when pressed.
        [Theory]
        [InlineData(BackStyle.TabDock)]
        [InlineData(BackStyle.HeaderPrimary)]
        [InlineData(BackStyle.ButtonCommand)]
        public void BasePalettePaintsTheKindsTheControlsAskFor(BackStyle kind)
        {
            using (var palette = new PaletteComponents.PaletteComponent())
            {
                var back = new Widgets2.BackStyleHolder(new Eventing.RenderArgs(palette), kind);
                var renderer = (RendererBase)Factories2.RendererFactory.CreateRenderer();

                Color normal = Draw(renderer, back, RenderContext.Normal);
                Color tracking = Draw(renderer, back, RenderContext.Tracking);
                Color pressed = Draw(renderer, back, RenderContext.Pressed);
                Assert.NotEqual(Color.Red.ToArgb(), normal.ToArgb());
                Assert.NotEqual(Color.Red.ToArgb(), tracking.ToArgb());
                Assert.NotEqual(Color.Red.ToArgb(), pressed.ToArgb());
                if (kind == BackStyle.ButtonCommand)
                    Assert.NotEqual(normal.ToArgb(), pressed.ToArgb());
            }
        }

        private static Color Draw(RendererBase renderer, BackgroundProperties.IBackgroundStyle back, RenderContext state)
        {
            var bounds = new Rectangle(0, 0, 40, 20);
            using (var target = new Bitmap(40, 20))
            {
                using (var g = Graphics.FromImage(target))
                {
                    g.Clear(Color.Red);
                    using (var context = new PaintContext(null, g, bounds, renderer))
                    using (var path = new GraphicsPath())
                    {
                        path.AddRectangle(bounds);
                        renderer.DrawBack(context, bounds, path, back, BarOrientation.Top, state, null);
                    }
                }
                return target.GetPixel(20, 10);
            }
        }
    }
}
