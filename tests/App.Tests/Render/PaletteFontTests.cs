using System.Drawing;
using Xunit;

namespace App.Tests.Render
{
    public class PaletteFontTests
    {
        // A palette's font family takes each new name: a set name is replaced by another,
        // clearing it falls back to the resource name, and each change rebuilds the fonts
        // before telling listeners.
        [Fact]
        public void FontFamilyChangesAndTellsListeners()
        {
            var palette = new BorderColors.BorderColorProvider();
            int changes = 0;
            palette.BasePaletteChanged += (s, e) => changes++;
            string family = SystemFonts.DefaultFont.FontFamily.Name;

            palette.SetFontFamilyName(family);
            Assert.Equal(family, palette.GetFontFamilyName());
            Assert.Equal(1, changes);

            palette.SetFontFamilyName(family + "2");
            Assert.Equal(family + "2", palette.GetFontFamilyName());
            Assert.Equal(2, changes);

            palette.SetFontFamilyName("");
            Assert.Equal(Resources2.ResourceStrings.GetString2(92890), palette.GetFontFamilyName());
            Assert.Equal(3, changes);
        }
    }
}
