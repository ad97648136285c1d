using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Rendering2;
using ContextMenuModel;
using ContextMenuItems;
using DockingPages;
using PlaylistControls;
using Xunit;

namespace App.Tests.ArchiveList
{
    public class ArchiveListTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static void Raise(Control control, string method, MouseEventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        // Notes the rows the list drew.
        private class SeenRows : ItemListView.ItemRendererBase
        {
            public readonly System.Collections.Generic.HashSet<string> Painted = new System.Collections.Generic.HashSet<string>();

            public override void PaintItem(System.Drawing.Graphics graphics, CellData item, RenderFlags state, System.Drawing.Rectangle bounds)
            {
                Painted.Add(item.FilePath);
                base.PaintItem(graphics, item, state, bounds);
            }
        }

        // The panel as the main window builds it. The main window hands the panel its page; the
        // page-changed hook needs the main window's workspace, which a test has not, so the page is
        // set directly.
        private static PlaylistPanel ShownPanel(Form form)
        {
            var panel = new PlaylistPanel { Dock = DockStyle.Fill };
            form.Controls.Add(panel);
            panel.GetType().GetField("statusLabel", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(panel, new Page2());
            form.Show();
            return panel;
        }

        // The rows AddEntry queued show on the panel's timer tick.
        private static ItemListView WaitForRows(PlaylistPanel panel, int count)
        {
            ItemListView list = panel.Controls.OfType<ItemListView>().Single();
            var until = DateTime.UtcNow.AddSeconds(5);
            while (list.Items.Count < count && DateTime.UtcNow < until)
                Application.DoEvents();
            return list;
        }

        // J4/J6: the main window adds two extracted files to the archive list; a right click on the second
        // row and the menu's Open entry start that file (here a script that leaves a marker).
        [Fact]
        public void OpenEntryFromTheContextMenuStartsThatFile()
        {
            string dir = Path.Combine(Path.GetTempPath(), "archivelist-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string marker = Path.Combine(dir, "opened");
                string first = Path.Combine(dir, "first.sh");
                string second = Path.Combine(dir, "second.sh");
                File.WriteAllText(first, "#!/bin/sh\necho first > '" + marker + "'\n");
                File.WriteAllText(second, "#!/bin/sh\necho second > '" + marker + "'\n");
                Process.Start("chmod", "+x '" + first + "' '" + second + "'").WaitForExit();

                using (var form = new Form { ShowInTaskbar = false })
                {
                    PlaylistPanel panel = ShownPanel(form);
                    var seen = new SeenRows();
                    panel.Controls.OfType<ItemListView>().Single().Renderer = seen;
                    panel.AddEntry(first, null);
                    panel.AddEntry(second, null);
                    ItemListView list = WaitForRows(panel, 2);
                    Assert.Equal(new[] { first, second }, list.Items.Select(i => i.FilePath).ToArray());
                    // the new rows are drawn, not only listed
                    var until = DateTime.UtcNow.AddSeconds(5);
                    while (seen.Painted.Count < 2 && DateTime.UtcNow < until)
                        Application.DoEvents();
                    Assert.Equal(2, seen.Painted.Count);

                    // The middle of the second row, below the header row of the details view.
                    int y = list.HeaderFont.Height + 6 + (list.ItemFont.Height + 4) * 3 / 2;
                    CellData row = list.GetItemAt(new System.Drawing.Point(10, y));
                    Assert.Same(list.Items[1], row);
                    var click = new MouseEventArgs(MouseButtons.Right, 1, 10, y, 0);
                    Raise(list, "OnMouseDown", click);
                    Raise(list, "OnMouseClick", click);

                    ProviderMenu menu = Field<ProviderMenu>(panel, "contextMenu");
                    Assert.Same(row, menu.Tag);
                    ToolStripMenuItem open = menu.ToolItem.Items.OfType<ToolStripMenuItem>()
                        .Single(i => ((ActionItem)i.Tag).Text == Resources2.ResourceStrings.GetString2(41292));
                    Assert.True(open.Enabled);
                    open.PerformClick();
                    menu.ToolItem.Close();

                    until = DateTime.UtcNow.AddSeconds(10);
                    while (!File.Exists(marker) && DateTime.UtcNow < until)
                        System.Threading.Thread.Sleep(50);
                    System.Threading.Thread.Sleep(100);
                    Assert.Equal("second", File.ReadAllText(marker).Trim());
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        // A deleted download takes every one of its files off the archive list (two rows side by side
        // here, so the row that moves up after a removal is looked at too); other downloads' rows stay.
        [Fact]
        public void DeletedDownloadLeavesTheListWithAllItsRows()
        {
            string dir = Path.Combine(Path.GetTempPath(), "archivelist-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string nzb = Path.Combine(dir, "job.nzb");
                // one file of one article, in the names LoadManifest reads (hidden strings: placeholders)
                Func<int, string> r = Resources2.ResourceStrings.GetString2;
                File.WriteAllText(nzb, $"<{r(49026)}><{r(53222)} {r(53234)}=\"&quot;a.avi&quot; yEnc (1/1)\"><{r(45030)}>alt.binaries.test</{r(45030)}>"
                    + $"<{r(53300)} {r(49988)}=\"1000\" {r(53318)}=\"1\">a@test</{r(53300)}></{r(53222)}></{r(49026)}>");
                var manager = new DownloadEngine.DownloadManager2(System.Globalization.CultureInfo.InvariantCulture, new App.Tests.Download.TestQueueView(), dir);
                var deleted = new Catalog.JobDispatcher(nzb, manager, false);
                var kept = new Catalog.JobDispatcher(nzb, manager, false);

                using (var form = new Form { ShowInTaskbar = false })
                {
                    PlaylistPanel panel = ShownPanel(form);
                    panel.AddEntry(Path.Combine(dir, "a.avi"), new Downloads.DownloadItem(deleted, "\"a.avi\""));
                    panel.AddEntry(Path.Combine(dir, "b.avi"), new Downloads.DownloadItem(deleted, "\"b.avi\""));
                    panel.AddEntry(Path.Combine(dir, "c.avi"), new Downloads.DownloadItem(kept, "\"c.avi\""));
                    ItemListView list = WaitForRows(panel, 3);
                    Assert.Equal(3, list.Items.Count);

                    panel.RemoveEntry(deleted);
                    Assert.Equal(new[] { Path.Combine(dir, "c.avi") }, list.Items.Select(i => i.FilePath).ToArray());
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
