using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DockingPages;
using DockingWorkspace;
using Xunit;

namespace App.Tests.MainWindow
{
    /// <summary>
    /// J15 from the main window: the View menu takes the queue page out and puts it back, always on top,
    /// full screen and compact switch on and back off, and a tab's double-click detaches its page into a
    /// window of its own, whose closing puts it back; a page's own button closes it.
    /// </summary>
    public class J15ViewTests
    {
        [Fact]
        public void ViewMenuTogglesPagesAndWindowModesAndADetachedPageComesBack()
        {
            WindowSession.Run(host =>
            {
                // Each View item and the page it shows (shell.md's designer key).
                var pages = new[,]
                {
                    { "imageMenuItem", "imagePage" }, { "downloadMenuItem", "downloadPage" }, { "browserMenuItem", "anchorControl" },
                    { "queueMenuItem", "currentItem" }, { "logMenuItem", "currentPage" }, { "speedMenuItem", "nextPage" },
                };
                for (int i = 0; i < pages.GetLength(0); i++)
                {
                    Page2 page = host.Get<Page2>(pages[i, 1]);
                    ToolStripMenuItem item = host.Get<ToolStripMenuItem>(pages[i, 0]);
                    bool shown = page.Parent != null;
                    item.PerformClick();
                    Assert.True(shown != (page.Parent != null), pages[i, 0] + " did not toggle its page");
                    item.PerformClick();
                    Assert.True(shown == (page.Parent != null), pages[i, 0] + " did not toggle back");
                }
                Page2 queue = host.Get<Page2>("currentItem");

                host.Get<ToolStripMenuItem>("toolbarMenuItem").PerformClick();
                Assert.True(host.Form.TopMost);

                host.Get<ToolStripMenuItem>("layoutMenuItem").PerformClick();
                Assert.Equal(FormBorderStyle.None, host.Form.FormBorderStyle);
                // (Xvfb has no window manager to maximize the window: the border and menu show the mode.)
                MenuStrip menu = host.Get<MenuStrip>("menuStrip");
                Assert.False(menu.Visible);
                host.Get<ToolStripMenuItem>("layoutMenuItem").PerformClick();
                Assert.Equal(FormBorderStyle.Sizable, host.Form.FormBorderStyle);
                Assert.True(menu.Visible);

                host.Get<ToolStripMenuItem>("resetViewMenuItem").PerformClick();
                Assert.False(menu.Visible);
                host.Get<ToolStripMenuItem>("resetViewMenuItem").PerformClick();
                Assert.True(menu.Visible);

                host.Get<ControlOptions>("downloadQueue").OnPagesSelected(queue);
                host.Pump(200);
                Form window = queue.FindForm();
                Assert.NotSame(host.Form, window);
                Assert.True(window.Visible);
                window.Close();
                host.Pump(200);
                Assert.Same(host.Form, queue.FindForm());

                // The queue page's own button on its cell's strip closes it, and the button leaves the strip with it.
                BrowserPage cell = host.Get<ControlOptions>("downloadQueue").FindOwner(queue);
                cell.SelectedPage = queue;
                var close = queue.Buttons.Single();
                Assert.True(close.Visible);
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(close, new object[] { EventArgs.Empty });
                Assert.DoesNotContain(queue, cell.Pages.Cast<Page2>());
                Assert.Null(queue.Parent);
                Assert.Null(close.Parent);
            });
        }
    }
}
