using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace App.Tests.MainWindow
{
    public class J13LanguageTests
    {
        [Fact]
        public void ChoosingALanguageFromTheSettingsMenuSetsTheCultureAndTheSetting()
        {
            CultureInfo saved = Resources.LocalizedStrings.Culture;
            Configuration2.AppSettings settings = Configuration2.AppSettings.Load();
            string savedSetting = settings.Culture;
            try
            {
                WindowSession.Run(host =>
                {
                    ToolStripMenuItem languageMenu = host.Get<ToolStripMenuItem>("languageMenu");
                    languageMenu.PerformClick();
                    ToolStripMenuItem german = languageMenu.DropDownItems.OfType<ToolStripMenuItem>()
                        .Single(i => i.Tag is CultureInfo && ((CultureInfo)i.Tag).Name == "de");

                    german.PerformClick();

                    Assert.Equal("de", Resources.LocalizedStrings.Culture.Name);
                    Assert.Equal("de", settings.Culture);
                    Assert.Equal(new[] { german }, languageMenu.DropDownItems.OfType<ToolStripMenuItem>().Where(i => i.Checked).ToArray());
                    // Opened again, the list marks the language now in use.
                    languageMenu.PerformClick();
                    Assert.Equal("de", languageMenu.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Checked).Tag.ToString());
                });
            }
            finally
            {
                Resources.LocalizedStrings.Culture = saved;
                settings.Culture = savedSetting;
            }
        }
    }
}
