using App.Tasks.Views;
using Catalog;
using DockingPages;
using StateFlags;
using StandIns.WebServices;
using Xunit;
using R = Resources2.ResourceStrings;

namespace App.Tests.MainWindow
{
    public class J3ActivationTests : System.IDisposable
    {
        public void Dispose() { MainWindowHost.ForgetProcessState(); }

        // Queues an NZB the way a second start does and returns its job once the licence check has run.
        private static JobDispatcher QueueNzb(MainWindowHost host, NzbWebHost nzb, string activationUrl)
        {
            string savedUrl = MPlayer.com.norrinia.activation.activation.DefaultUrl;
            MPlayer.com.norrinia.activation.activation.DefaultUrl = activationUrl;
            try
            {
                host.Call("QueueFiles", new[] { "-" + R.GetString2(94290) + "=" + nzb.Url }, false);
                DownloadListControl list = host.Get<DownloadListControl>("downloader");
                Assert.True(host.PumpUntil(() => list.TableModel.Rows.Count == 1));
                host.Pump(300);
                return ((FileEntry)list.TableModel.Rows[0].Tag).Job;
            }
            finally
            {
                MPlayer.com.norrinia.activation.activation.DefaultUrl = savedUrl;
            }
        }

        [Fact]
        public void RefusedActivationShowsItsMessageAndTheJobDoesNotStart()
        {
            using (var nzb = new NzbWebHost())
            using (var service = new ActivationServiceStandIn())
            using (var host = new MainWindowHost())
            {
                var pages = host.Get<DockingWorkspace.ControlOptions>("downloadQueue").FindTabControl(host.Get<Page2>("playerPage")).Pages;
                int open = pages.Count;
                JobDispatcher job = QueueNzb(host, nzb, service.Url);
                Assert.Contains("MessageBoxForm:Error Registration", host.Dialogs);
                // and the registration page opens beside the player
                Assert.True(host.PumpUntil(() => pages.Count == open + 1));
                Assert.False(job.HasFlag(DownloadFlags.Started));
                Assert.True(job.HasFlag(DownloadFlags.Queued));
                Assert.False(host.Get<bool>("activationChecked"));
            }
        }

        [Fact]
        public void UnreachableActivationServiceAlsoStopsTheJob()
        {
            using (var nzb = new NzbWebHost())
            using (var host = new MainWindowHost())
            {
                int boxes = host.Dialogs.Count;
                JobDispatcher job = QueueNzb(host, nzb, "http://127.0.0.1:1/activation.asmx");
                Assert.Equal(boxes, host.Dialogs.Count);
                Assert.False(job.HasFlag(DownloadFlags.Started));
                Assert.False(host.Get<bool>("activationChecked"));
            }
        }
    }
}
