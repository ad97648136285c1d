using System;
using System.Reflection;
using System.Windows.Forms;
using App.Tasks.Views;
using Xunit;

namespace App.Tests.MainWindow
{
    public class J10ShutdownTests : IDisposable
    {
        public void Dispose() { MainWindowHost.ForgetProcessState(); }

        // Settings > shut down when done, then the queue runs empty; the timed confirmation is answered with
        // the given button (the host's own closer, which cancels, is held off meanwhile).
        private static void FinishQueueAnswering(MainWindowHost host, DialogResult answer)
        {
            host.Get<ToolStripMenuItem>("shutdownPcItem").PerformClick();
            Assert.True(host.Get<Configuration2.AppSettings>("settings").DL_ShutdownPC);
            var closer = (Timer)typeof(MainWindowHost).GetField("dialogCloser", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(host);
            closer.Stop();
            var answerer = new Timer { Interval = 20 };
            answerer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open == host.Form || !open.Modal)
                        continue;
                    foreach (Control control in open.Controls)
                    {
                        if (control is Button button && button.DialogResult == answer)
                        {
                            answerer.Stop();
                            button.PerformClick();
                            return;
                        }
                    }
                }
            };
            answerer.Start();
            try
            {
                host.Get<DownloadListControl>("downloader").QueuProcessingComplete();
            }
            finally
            {
                answerer.Dispose();
                closer.Start();
            }
        }

        [Fact]
        public void ConfirmedShutdownAfterTheQueueEndsAsksThePowerStandInOnce()
        {
            using (var host = new MainWindowHost())
            {
                lock (UgwGLisdiwafdiOf5f1.Requests)
                    UgwGLisdiwafdiOf5f1.Requests.Clear();
                FinishQueueAnswering(host, DialogResult.OK);
                Assert.Equal(new[] { f2sIbYsLAAXNp7yX7Gl.Shutdown }, UgwGLisdiwafdiOf5f1.Requests.ToArray());
                // the choice holds for one queue only
                Assert.False(host.Get<Configuration2.AppSettings>("settings").DL_ShutdownPC);
            }
        }

        [Fact]
        public void CancelledConfirmationLeavesThePowerAlone()
        {
            using (var host = new MainWindowHost())
            {
                lock (UgwGLisdiwafdiOf5f1.Requests)
                    UgwGLisdiwafdiOf5f1.Requests.Clear();
                FinishQueueAnswering(host, DialogResult.Cancel);
                Assert.Empty(UgwGLisdiwafdiOf5f1.Requests);
                Assert.False(host.Get<Configuration2.AppSettings>("settings").DL_ShutdownPC);
            }
        }
    }
}
