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
            WindowSession.Run(host =>
            {
                Assert.True(host.PumpUntil(() => host.Form.Visible && host.Dialogs.Count > 0));
                Assert.NotNull(host.Get<DownloadListControl>("downloader").Parent);
                Assert.NotNull(host.Get<PlaylistPanel>("downloadPanel").Parent);
            });
        }
    }
}
