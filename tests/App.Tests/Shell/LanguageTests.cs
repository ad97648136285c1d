using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Cultures;
using Localization;
using Xunit;

namespace App.Tests.Shell
{
    public class LanguageTests
    {
        [Fact]
        public void LanguageListHoldsTheCultureFoldersBesideTheProgramAndMarksTheCurrentOne()
        {
            // The list comes from the folders beside the running program (here the test host), which
            // hold satellite folders such as "de" and "pt-BR" beside folders that name no culture.
            string folder = Path.GetDirectoryName(Application.ExecutablePath);
            string[] cultureFolders = Directory.GetDirectories(folder).Select(Path.GetFileName)
                .Where(n => CultureInfo.GetCultures(CultureTypes.AllCultures).Any(c => c.Name == n)).ToArray();
            Assert.Contains("de", cultureFolders);
            Assert.True(cultureFolders.Length < Directory.GetDirectories(folder).Length);

            CultureInfo saved = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-AT");
                int selected;
                CultureItem[] items = new CultureCatalog().FindCultures(LanguageCollector.LanguageNameDisplay.EnglishName, out selected);

                Assert.Equal(cultureFolders, items.Select(i => i.Culture.Name).ToArray());
                // No "de-AT" folder: its parent "de" is the current language.
                Assert.Equal("de", items[selected].Culture.Name);
                Assert.Equal(new CultureInfo("de").EnglishName, items[selected].ToString());

                Thread.CurrentThread.CurrentUICulture = new CultureInfo("sw");
                new CultureCatalog().FindCultures(LanguageCollector.LanguageNameDisplay.NativeName, out selected);
                Assert.Equal(-1, selected);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = saved;
            }
        }
    }
}
