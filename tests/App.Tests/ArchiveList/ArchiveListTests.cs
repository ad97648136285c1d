using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Rendering2;
using d0DeqWQqiaeRAOq88p2;
using hYOfp1a0xeJogEx8P5G;
using icrNcucYkWaVfyUZ4nq;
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
                    var panel = new PlaylistPanel { Dock = DockStyle.Fill };
                    form.Controls.Add(panel);
                    // The main window hands the panel its page; the page-changed hook needs the main
                    // window's workspace, which a test has not, so the page is set directly.
                    panel.GetType().GetField("statusLabel", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(panel, new Page2());
                    form.Show();

                    panel.AddEntry(first, null);
                    panel.AddEntry(second, null);
                    ItemListView list = panel.Controls.OfType<ItemListView>().Single();
                    var until = DateTime.UtcNow.AddSeconds(5);
                    while (list.Items.Count < 2 && DateTime.UtcNow < until)
                        Application.DoEvents();
                    Assert.Equal(new[] { first, second }, list.Items.Select(i => i.FilePath).ToArray());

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
    }
}
