using System;
using System.Windows.Forms;
using App.Monitoring;
using Microsoft.Win32;
using Xunit;

namespace App.Tests.MainWindow
{
    public class J17HelpAboutExitTests
    {
        [Fact]
        public void HelpOpensAPageAboutShowsABoxAndExitSavesTheSettingsLocksAndReleasesTheTray()
        {
            Configuration2.AppSettings settings = Configuration2.AppSettings.Load();
            string folder = settings.DL_Folder;
            string marker = "/tmp/j17-" + Guid.NewGuid().ToString("N");
            try
            {
                WindowSession.Run(host =>
                {
                    var tabs = host.Get<DockingWorkspace.ControlOptions>("downloadQueue").FindTabControl(host.Get<DockingPages.Page2>("playerPage"));
                    int pages = tabs.Pages.Count;
                    host.Get<ToolStripMenuItem>("openMenuItem").PerformClick();
                    Assert.Equal(pages + 1, tabs.Pages.Count);

                    bool about = false;
                    WindowSession.WithBoxAnswered(host, WindowSession.IsMessageBox, box => { about = true; box.Close(); },
                        () => host.Get<ToolStripMenuItem>("finishMenuItem").PerformClick());
                    Assert.True(about);

                    settings.DL_Folder = marker;
                    host.Get<ToolStripMenuItem>("settingsMenuItem").PerformClick();
                    Assert.True(host.PumpUntil(() => host.Form.IsDisposed));
                    Assert.True(MainForm.IsLocked);
                    Assert.Null(host.Get<TrayApp.TrayIconHost>("monitor"));
                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Resources2.ResourceStrings.GetString2(94368)))
                        Assert.Equal(marker, key.GetValue("DL_Folder"));
                });
            }
            finally
            {
                settings.DL_Folder = folder;
            }
        }
    }
}
