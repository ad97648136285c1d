using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dragging;
using DockingPages;
using DockingWorkspace;
using Xunit;
using Sequence = DockingSequences.BindingSource;

namespace App.Tests.Controls
{
    public class WorkspaceTests
    {
        // J15: the main window builds its workspace (root sequence, a cell holding the player page), adds a
        // browser page to the player's cell, selects it and closes it again.
        [Fact]
        public void AddSelectAndClosePageLikeTheMainWindow()
        {
            using (var form = new Form { ShowInTaskbar = false, ClientSize = new Size(400, 300) })
            {
                var workspace = new ControlOptions();
                ((ISupportInitialize)workspace).BeginInit();
                workspace.Root.Text = Resources2.ResourceStrings.GetString2(97510);
                workspace.Root.Owner = workspace;
                workspace.Dock = DockStyle.Fill;
                form.Controls.Add(workspace);
                ((ISupportInitialize)workspace).EndInit();

                int added = 0, loaded = 0;
                Page2 tabbed = null;
                workspace.PageAdded += (s, e) => added++;
                workspace.PageLoaded += (s, e) => loaded++;
                workspace.PageTabChanged += (s, e) => tabbed = e.GetPage();

                var rootComponents = new Sequence(Orientation.Vertical);
                var contentItems = new Sequence(Orientation.Horizontal);
                rootComponents.Children.Add(contentItems);
                var cell = new BrowserPage();
                var player = new Page2 { Text = Resources2.ResourceStrings.GetString2(93626) };
                cell.Pages.Add(player);
                contentItems.Children.Add(cell);
                workspace.Root.Orientation = Orientation.Horizontal;
                workspace.Root.Children.Add(rootComponents);
                form.Show();
                workspace.PerformLayout();

                Assert.Equal(1, loaded);
                Assert.Same(cell, workspace.FindPage(player));
                Assert.Equal(workspace.ClientRectangle, cell.Bounds);

                var page = new Page2 { Text = Resources2.ResourceStrings.GetString2(95162) };
                workspace.FindTabControl(player).Pages.Add(page);
                Assert.Equal(1, added);
                Assert.Same(cell, workspace.FindPage(page));
                Assert.Same(player, cell.SelectedPage);

                cell.SelectedPage = page;
                Assert.Same(page, tabbed);
                Assert.True(page.Visible);
                Assert.False(player.Visible);
                Assert.True(cell.ClientRectangle.Contains(page.Bounds));

                cell.CloseSelectedPage();
                Assert.Null(workspace.FindPage(page));
                Assert.Same(player, cell.SelectedPage);
                Assert.True(player.Visible);
            }
        }

        // A close the workspace's handler cancels for the page it names keeps that page; a cell whose close
        // action hides pages hides the page instead of removing it, and a cell with no page showing takes no space.
        [Fact]
        public void CloseIsCancelledOrHidesThePage()
        {
            using (var form = new Form { ShowInTaskbar = false, ClientSize = new Size(400, 300) })
            {
                var workspace = new ControlOptions { Dock = DockStyle.Fill };
                form.Controls.Add(workspace);
                var left = new BrowserPage();
                var right = new BrowserPage();
                var a = new Page2 { Text = "a" };
                var b = new Page2 { Text = "b" };
                left.Pages.Add(a);
                right.Pages.Add(b);
                workspace.Root.Children.Add(left);
                workspace.Root.Children.Add(right);
                form.Show();
                workspace.PerformLayout();
                Assert.Equal(200, left.Width);

                bool cancel = true;
                workspace.PageCloseRequest += (s, e) => e.Cancel = cancel && e.Pages[0] == a;
                left.CloseSelectedPage();
                Assert.Same(left, workspace.FindPage(a));

                cancel = false;
                right.Button.CloseButtonAction = CloseAction.HidePage;
                right.CloseSelectedPage();
                Assert.Same(right, workspace.FindPage(b));
                Assert.False(b.LookVisible);
                workspace.PerformLayout();
                Assert.False(right.Visible);
                Assert.Equal(400, left.Width);
            }
        }

        private class Cell : BrowserPage
        {
            public void DoubleClickTab(Page2 page)
            {
                Rectangle tab = GetTabRect(page);
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 2, tab.X + 2, tab.Y + 2, 0));
            }
        }

        // Double-clicking a tab selects its page and hands that page to the workspace's PagesSelected,
        // which the main window answers by detaching the page.
        [Fact]
        public void DoubleClickedTabIsReportedAsSelection()
        {
            using (var form = new Form { ShowInTaskbar = false, ClientSize = new Size(400, 300) })
            {
                var workspace = new ControlOptions { Dock = DockStyle.Fill };
                form.Controls.Add(workspace);
                var cell = new Cell();
                var a = new Page2 { Text = "a" };
                var b = new Page2 { Text = "b" };
                cell.Pages.Add(a);
                cell.Pages.Add(b);
                workspace.Root.Children.Add(cell);
                form.Show();
                workspace.PerformLayout();

                Page2 reported = null;
                workspace.PagesSelected += (s, e) => reported = e.Pages[0];
                cell.DoubleClickTab(b);
                Assert.Same(b, cell.SelectedPage);
                Assert.Same(b, reported);
            }
        }

        // J15/J7: the close button the main window gives a page (AddActionButton) stands on its cell's strip while the
        // page is selected, and the browser cell's new-tab button stands after the tabs; a click on either reaches the
        // window's handler.
        [Fact]
        public void PageAndCellButtonsShowOnTheStripAndClick()
        {
            using (var form = new Form { ShowInTaskbar = false, ClientSize = new Size(400, 300) })
            {
                var cell = new BrowserPage { Dock = DockStyle.Fill };
                var first = new Page2();
                var second = new Page2();
                int pressed = 0;
                var close = new ImageButtons.ActionButton();
                close.Pressed += (s, e) => pressed++;
                second.Buttons.Add(close);
                cell.Pages.Add(first);
                cell.Pages.Add(second);
                form.Controls.Add(cell);
                form.Show();

                cell.PerformLayout();
                Assert.False(close.Visible);

                cell.SelectedPage = second;
                Assert.True(close.Visible);
                Assert.Same(cell, close.Parent);
                Assert.True(close.Bounds.Bottom <= second.Top && close.Right <= cell.Width);

                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(close, new object[] { System.EventArgs.Empty });
                Assert.Equal(1, pressed);

                // The cell's own button spec (the browser cell's new-tab button) stands after the tabs and clicks.
                int newTab = 0;
                var spec = new SortOrder2();
                spec.Click += (s, e) => newTab++;
                cell.Button.ButtonSpecs.Add(spec);
                Rectangle at = cell.GetSpecRect(spec);
                Assert.True(at.Left >= cell.GetTabRect(second).Right && !at.IsEmpty);
                typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(cell, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X + 2, at.Y + 2, 0) });
                Assert.Equal(1, newTab);
                Assert.Same(second, cell.SelectedPage);
            }
        }
    }
}
