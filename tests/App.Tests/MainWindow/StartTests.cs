using App.Tasks.Views;
using PlaylistControls;
using Xunit;

namespace App.Tests.MainWindow
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithItsPagesAndWarnsThatTheFileFilterIsMissing()
        {
            // A window closed in the test process leaves its statics (the engine's main window, IsLocked) behind.
            FreshStart.Run(typeof(StartTests), nameof(Opens));
        }

        private static void Opens()
        {
            using (var host = new MainWindowHost())
            {
                Assert.True(host.PumpUntil(() => host.Form.Visible && host.Dialogs.Count > 0));
                Assert.NotNull(host.Get<DownloadListControl>("downloader").Parent);
                Assert.NotNull(host.Get<PlaylistPanel>("downloadPanel").Parent);
            }
        }
    }
}
