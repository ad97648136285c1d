using System.Drawing;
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
