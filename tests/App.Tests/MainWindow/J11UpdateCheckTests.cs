using System;
using System.Windows.Forms;
using StandIns.WebServices;
using Xunit;

namespace App.Tests.MainWindow
{
    public class J11UpdateCheckTests
    {
        /// <summary>Help > check for updates against the stand-in service answering <paramref name="version"/>.</summary>
        private static MessageBoxButtons CheckFromHelp(MainWindowHost host, string version, DialogResult answer)
        {
            string saved = MPlayer.com.norrinia.update.Service.DefaultUrl;
            MessageBoxButtons buttons = 0;
            using (var service = new UpdateServiceStandIn(version))
            {
                MPlayer.com.norrinia.update.Service.DefaultUrl = service.Url;
                try
                {
                    WindowSession.WithBoxAnswered(host, WindowSession.IsMessageBox, box =>
                    {
                        buttons = WindowSession.ButtonsOf(box);
                        box.DialogResult = answer;
                    }, () => host.Get<ToolStripMenuItem>("loadMenuItem").PerformClick());
                }
                finally
                {
                    MPlayer.com.norrinia.update.Service.DefaultUrl = saved;
                }
                Assert.Equal(new[] { "VersionBasic" }, service.Calls.ToArray());
            }
            return buttons;
        }

        [Fact]
        public void CheckFromHelpSaysUpToDateOrOffersTheNewerVersionAndClosesForIt()
        {
            Version current = AppInfo.AppSettings.AssemblyVersion;
            string newer = new Version(current.Major, current.Minor, current.Build + 1, 0).ToString();
            WindowSession.Run(host =>
            {
                // The same version: a notice, and the window stays.
                Assert.Equal(MessageBoxButtons.OK, CheckFromHelp(host, current.ToString(), DialogResult.OK));
                Assert.True(host.Form.Visible);

                // A newer one: asked, No keeps the window; Yes closes it for the installer.
                Assert.Equal(MessageBoxButtons.YesNo, CheckFromHelp(host, newer, DialogResult.No));
                Assert.True(host.Form.Visible);
                Assert.Equal(MessageBoxButtons.YesNo, CheckFromHelp(host, newer, DialogResult.Yes));
                Assert.True(host.PumpUntil(() => host.Form.IsDisposed));
            });
        }

        [Fact]
        public void YesAtTheStartsOwnCheckClosesTheWindowWhileItStartsAndTheStartEndsQuietly()
        {
            Version current = AppInfo.AppSettings.AssemblyVersion;
            string saved = MPlayer.com.norrinia.update.Service.DefaultUrl;
            // No check yet: the periodic check (on in the settings) asks as the window starts.
            using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(Resources2.ResourceStrings.GetString2(94368)))
                key.DeleteValue(Resources2.ResourceStrings.GetString2(213898), false);
            // The start's association prompt stays away: a question shown inside its modal loop (as the check's timing
            // may have it) leaves the window open under Mono.
            Configuration2.AppSettings settings = Configuration2.AppSettings.Load();
            bool ask = settings.PR_Check_NZB_Association;
            settings.PR_Check_NZB_Association = false;
            using (var service = new UpdateServiceStandIn(new Version(current.Major, current.Minor, current.Build + 1, 0).ToString()))
            {
                MPlayer.com.norrinia.update.Service.DefaultUrl = service.Url;
                try
                {
                    WindowSession.Run(host =>
                    {
                        // Shown, the window starts its start thread; Yes to the question closes it meanwhile.
                        WindowSession.WithBoxAnswered(host, box => WindowSession.IsMessageBox(box) && WindowSession.ButtonsOf(box) == MessageBoxButtons.YesNo,
                            box => box.DialogResult = DialogResult.Yes,
                            () => { host.Form.Show(); Assert.True(host.PumpUntil(() => host.Form.IsDisposed)); });

                        // The start thread meets the closed window and reports it (its catch): that ends quietly.
                        // (The test host swallows a background thread's exception, the program dies of it.)
                        Exception thrown = null;
                        var start = new System.Threading.Thread(() =>
                        {
                            try { host.Call("UpdateStatus", "closed", BalloonIcon.IconKind.Error, true); }
                            catch (Exception e) { thrown = e.InnerException; }
                        });
                        start.Start();
                        start.Join();
                        Assert.Null(thrown);
                    }, false);
                }
                finally
                {
                    MPlayer.com.norrinia.update.Service.DefaultUrl = saved;
                    settings.PR_Check_NZB_Association = ask;
                }
                Assert.Equal(new[] { "VersionBasic" }, service.Calls.ToArray());
            }
        }
    }
}
