using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DockingPages;
using DockingWorkspace;
using SearchBar;
using Xunit;

namespace App.Tests.MainWindow
{
    /// <summary>
    /// J7 from the main window: Ctrl+T opens a browser tab beside the player page, and a query typed
    /// into its search box and sent with Enter reaches the browser runtime as a navigation; the tab's own button detaches it.
    /// </summary>
    public class J7BrowserTests
    {
        [Fact]
        public void NewTabOpensBesideThePlayerAndItsSearchBoxNavigates()
        {
            WindowSession.Run(host =>
            {
                BrowserPage tabs = host.Get<ControlOptions>("downloadQueue").FindTabControl(host.Get<Page2>("playerPage"));
                int before = tabs.Pages.Count;
                host.Get<ToolStripMenuItem>("refreshMenuItem").PerformClick();
                host.Pump(200);
                Assert.Equal(before + 1, tabs.Pages.Count);
                Page2 page = tabs.Pages.Cast<Page2>().Last();
                Assert.Same(page, tabs.SelectedPage);
                SearchBox box = page.Controls.OfType<SearchBox>().Single();

                var field = (Control)typeof(SearchBox).GetField("searchTextBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                // The new tab's own start-up loads end on the home page (blank); the search then navigates its browser.
                Assert.True(host.PumpUntil(() => box.browser.Url != null && box.browser.Url.OriginalString == AppInfo.AppSettings.ResourceText), "start page not loaded");
                field.Text = "cats";
                KeyPressEventArgs enter = new KeyPressEventArgs('\r');
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(field, new object[] { enter });
                host.Pump(100);
                // The window's box has no search provider saved, so the query goes out in the hidden
                // prompt address (a placeholder here): the tab's browser goes there.
                Assert.True(enter.Handled);
                Assert.NotEqual(AppInfo.AppSettings.ResourceText, box.browser.Url.OriginalString);

                // The tab's own button on the strip detaches it into a window of its own.
                var detach = page.Buttons.Single();
                Assert.True(detach.Visible);
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(detach, new object[] { EventArgs.Empty });
                host.Pump(200);
                Assert.DoesNotContain(page, tabs.Pages.Cast<Page2>());
                Form window = page.FindForm();
                Assert.NotSame(host.Form, window);
                Assert.True(window.Visible);
                window.Close();
            });
        }
    }
}
