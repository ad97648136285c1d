using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TrayApp;
using Xunit;

namespace App.Tests.MainWindow
{
    public class J14TrayTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void TrayMenuOffersTheSpeedListTogglesAutoPlayAndItsLastItemExits()
        {
            Configuration2.AppSettings settings = Configuration2.AppSettings.Load();
            bool autoPlay = settings.PL_Auto_Play_Downloads;
            try
            {
                WindowSession.Run(host =>
                {
                    TrayIconHost tray = host.Get<TrayIconHost>("monitor");
                    ContextMenuStrip menu = Field<ContextMenuStrip>(tray, "MyContextMenu");
                    menu.Show(0, 0);
                    host.Pump(100);
                    menu.Close();
                    // Opening fills the speed submenu with the window's speed items.
                    Assert.True(Field<ToolStripMenuItem>(tray, "DLCloseAppItem").DropDownItems.Count > 2);

                    ToolStripMenuItem autoPlayItem = Field<ToolStripMenuItem>(tray, "PLAutoPlayItem");
                    bool before = settings.PL_Auto_Play_Downloads;
                    autoPlayItem.PerformClick();
                    Assert.Equal(!before, settings.PL_Auto_Play_Downloads);
                    Assert.Equal(!before, autoPlayItem.Checked);

                    menu.Items.OfType<ToolStripMenuItem>().Last().PerformClick();
                    Assert.True(host.PumpUntil(() => host.Form.IsDisposed));
                });
            }
            finally
            {
                settings.PL_Auto_Play_Downloads = autoPlay;
            }
        }
    }
}
