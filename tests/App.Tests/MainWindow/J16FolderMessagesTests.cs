using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using R = Resources2.ResourceStrings;

namespace App.Tests.MainWindow
{
    public class J16FolderMessagesTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "j16-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            MainWindowHost.ForgetProcessState();
            try { Directory.Delete(folder, true); } catch { }
        }

        [Fact]
        public void EngineMessagesReachTheMessagesLogAndTheFreeSpaceOfTheDownloadFolderIsShown()
        {
            Directory.CreateDirectory(folder);
            using (var host = new MainWindowHost())
            {
                var settings = host.Get<Configuration2.AppSettings>("settings");
                string savedFolder = settings.DL_Folder;
                settings.DL_Folder = folder;
                try
                {
                    // the engine reports (a duplicate NZB, a server error ...): status line and messages log
                    RichTextBox log = host.Get<RichTextBox>("logBox");
                    int lines = log.Lines.Length;
                    host.Get<DownloadEngine.DownloadManager2>("downloadManager").ShowBalloon("server said no", BalloonIcon.IconKind.Warning);
                    Assert.True(host.PumpUntil(() => host.Get<string>("lastMessage") == "server said no"));
                    // one line more, in the log's (hidden) line format
                    Assert.Equal(lines + 1, log.Lines.Length);

                    // the free-space timer labels the download folder's drive
                    Control label = host.Get<Control>("freeSpaceLabel");
                    label.Text = "";
                    host.Call("UpdateFreeSpace", host.Get<App.Tasks.Views.DownloadListControl>("downloader"));
                    Assert.Equal(string.Format(R.GetString2(97202), 0, ""), label.Text);  // the label's (hidden) format
                }
                finally
                {
                    settings.DL_Folder = savedFolder;
                }
            }
        }

        [Fact]
        public void OpeningAMissingDownloadFolderShowsOneErrorAndStartsNothing()
        {
            using (var host = new MainWindowHost())
            {
                var settings = host.Get<Configuration2.AppSettings>("settings");
                string savedFolder = settings.DL_Folder;
                settings.DL_Folder = folder;
                try
                {
                    int boxes = host.Dialogs.Count;
                    host.Get<ToolStripMenuItem>("openDataFolderMenuItem").PerformClick();
                    Assert.Equal(boxes + 1, host.Dialogs.Count);
                    Assert.False(Directory.Exists(folder));
                }
                finally
                {
                    settings.DL_Folder = savedFolder;
                }
            }
        }
    }
}
