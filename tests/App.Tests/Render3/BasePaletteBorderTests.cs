using System.Drawing;
using System.Windows.Forms;
using ControlModel;
using PaintContexts;
using TextDrawing;
using ElementRenderers;
using Styling4;
using Xunit;

namespace App.Tests.Render3
{
    public class BasePaletteBorderTests
    {
        // With nothing overridden, the form's palette hands a dock tab's, a header's and a button's
        // border to its base palette, which answers the part the control names: the border paints.
        [Theory]
        [InlineData(BorderPart.TabDock)]
        [InlineData(BorderPart.HeaderPrimary)]
        [InlineData(BorderPart.ButtonCommand)]
        public void BasePalettePaintsTheBordersTheControlsAskFor(BorderPart part)
        {
            using (var palette = new PaletteComponents.PaletteComponent())
            using (var owner = new Control())
            using (var target = new Bitmap(60, 30))
            using (var g = Graphics.FromImage(target))
            {
                var renderer = (RendererBase)Factories2.RendererFactory.CreateRenderer();
                var border = new Widgets2.ContentStyleHolder(new Eventing.RenderArgs(palette), part);
                var bounds = new Rectangle(0, 0, 60, 30);
                g.Clear(Color.Red);
                using (var context = new PaintContext(owner, g, bounds, renderer))
                    renderer.DrawBorder(context, bounds, border, BarOrientation.Top, RenderContext.Tracking);
                Assert.NotEqual(Color.Red.ToArgb(), target.GetPixel(0, 15).ToArgb());
            }
        }

        // SelectedFocused is no override state: a part that lists it gets its own border colour.
        [Fact]
        public void SelectedFocusedBorderTakesThePartsColour()
        {
            var palette = new App.ContentText.ShortTextProvider();
            Assert.NotEqual(Color.Empty, palette.GetBorderColor1(BorderPart.Part28, RenderContext.SelectedFocused));
        }
    }
}
