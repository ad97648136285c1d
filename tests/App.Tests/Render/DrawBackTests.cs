using System.Drawing;
using System.Drawing.Drawing2D;
using PaintContexts;
using TextDrawing;
using ElementRenderers;
using Styling4;
using Xunit;

namespace App.Tests.Render
{
    public class DrawBackTests
    {
        // A dock tab's back is drawn through the form's palette (colours set as
        // MainForm does) and the shared renderer onto a bitmap; the pressed state paints other pixels.
        // The other back values are set on the palette too: the base palette still throws for the dock
        // kinds (its pieces name BackStyle members differently), so nothing may fall through to it.
        [Fact]
        public void RendererPaintsTheTabBackInTheStateColours()
        {
            using (var palette = new PaletteComponents.PaletteComponent())
            using (var clear = new Bitmap(1, 1))
            {
                foreach (var state in new[] { palette.DockAppearance.CommonAppearance.Normal, palette.DockAppearance.CommonAppearance.Pressed })
                {
                    state.Back.GraphicsHint = Hit.GraphicsHint.Default;
                    state.Back.ColorStyle = Styles3.BackColorStyle.Linear;
                    state.Back.ColorAlign = Alignment.BorderImageAlign.None;
                    state.Back.ColorAngle = 90f;
                    state.Back.Image = clear;
                    state.Back.ImageStyle = ImageStyles.ImageStyle2.TopLeft;
                    state.Back.ImageAlign = Alignment.BorderImageAlign.None;
                }
                palette.DockAppearance.CommonAppearance.Normal.Back.Color1 = Color.Gray;
                palette.DockAppearance.CommonAppearance.Normal.Back.Color2 = Color.Black;
                palette.DockAppearance.CommonAppearance.Pressed.Back.Color1 = Color.White;
                palette.DockAppearance.CommonAppearance.Pressed.Back.Color2 = Color.WhiteSmoke;
                var back = new Widgets2.BackStyleHolder(new Eventing.RenderArgs(palette), ElementKinds.BackStyle.TabDock);
                var renderer = (RendererBase)Factories2.RendererFactory.CreateRenderer();

                Color normal = Draw(renderer, back, RenderContext.Normal);
                Color pressed = Draw(renderer, back, RenderContext.Pressed);
                Assert.NotEqual(Color.Red.ToArgb(), normal.ToArgb());
                Assert.NotEqual(normal.ToArgb(), pressed.ToArgb());
                Assert.True(pressed.R > normal.R);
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
