using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PaletteComponents;
using Xunit;

namespace App.Tests.Render4
{
    public class ToolMenuStatusTests
    {
        // The menus and strips draw with the palette's ColorTable: a colour set on the palette's
        // tool/menu/status scheme wins over the base palette's; reset, the base palette's is back;
        // the scheme counts as default only while nothing is set.
        [Fact]
        public void MenuColourSetOnThePaletteWinsOverTheBaseTableUntilReset()
        {
            var palette = new PaletteComponent();
            Color inherited = palette.ColorTable.MenuBorder;
            Assert.True(palette.ToolMenuStatus.IsDefault);

            palette.ToolMenuStatus.Menu.MenuBorder = Color.Lime;
            Assert.Equal(Color.Lime, palette.ColorTable.MenuBorder);
            Assert.False(palette.ToolMenuStatus.IsDefault);

            palette.ToolMenuStatus.Menu.ResetMenuBorder();
            Assert.Equal(inherited, palette.ColorTable.MenuBorder);
            Assert.True(palette.ToolMenuStatus.IsDefault);
        }

        // As MainForm does: the renderer factory on the form's container with the custom palette in
        // force; the menus and strips then draw with the palette's colours, a colour set on the
        // palette's tool/menu/status scheme included.
        [Fact]
        public void MenusDrawWithThePaletteOnceTheFactoryHasIt()
        {
            ToolStripRenderer before = ToolStripManager.Renderer;
            try
            {
                using (var container = new Container())
                {
                    var factory = new Factories2.RendererFactory(container);
                    factory.RendererKind = RendererKind.Custom;
                    var palette = new PaletteComponent();
                    factory.ooiIjoKJhgK = palette;

                    var renderer = Assert.IsAssignableFrom<ToolStripProfessionalRenderer>(ToolStripManager.Renderer);
                    palette.ToolMenuStatus.Menu.MenuItemSelected = Color.Lime;
                    Assert.Equal(Color.Lime, renderer.ColorTable.MenuItemSelected);
                }
            }
            finally
            {
                ToolStripManager.Renderer = before;
            }
        }

        // Applying the appearance copies the colours the table draws with into the scheme: they stay
        // what the strips drew before, now held as the scheme's own.
        [Fact]
        public void ApplyAppearanceKeepsTheDrawnColoursAsTheSchemesOwn()
        {
            var palette = new PaletteComponent();
            Color separator = palette.ColorTable.SeparatorDark;
            Color status = palette.ColorTable.StatusStripGradientBegin;

            palette.ToolMenuStatus.ApplyAppearance();

            Assert.False(palette.ToolMenuStatus.IsDefault);
            Assert.Equal(separator, palette.ColorTable.SeparatorDark);
            Assert.Equal(status, palette.ToolMenuStatus.StatusStrip.StatusStripGradientBeginColor);
        }
    }
}
