using System.IO;
using System.Linq;
using System.Windows.Forms;
using Playlist;
using RecentLists;
using Xunit;
using TestMedia = global::App.Tests.Playback.Media;

namespace App.Tests.MainWindow
{
    /// <summary>
    /// J6 from the main window: File > recent folders lists a folder opened before; choosing it scans the
    /// folder and its sub-folders and puts the media files on the playlist (the rest is left out).
    /// </summary>
    public class J6FolderTests
    {
        [Fact]
        public void RecentFolderScansItsTreeOntoThePlaylist()
        {
            string folder = TestMedia.NewFolder();
            try
            {
                string sub = Directory.CreateDirectory(Path.Combine(folder, "sub")).FullName;
                string top = TestMedia.WriteWav(folder, "top.wav", 200);
                string deep = TestMedia.WriteWav(sub, "deep.wav", 200);
                File.WriteAllText(Path.Combine(sub, "notes.txt"), "not media");
                WindowSession.Run(host =>
                {
                    var settings = host.Get<Configuration2.AppSettings>("settings");
                    settings.PL_Auto_Play_Downloads = false;
                    // An earlier File > open folder left the folder in the recent list.
                    settings.main_MRU_Folders = host.Get<FolderHistory>("folderHistory").Add(folder);

                    var menu = host.Get<ToolStripMenuItem>("foldersMenu");
                    menu.PerformClick();
                    ToolStripItem item = menu.DropDownItems.Cast<ToolStripItem>().First(i => folder.Equals(i.Tag));
                    item.PerformClick();

                    var player = host.Get<PlaylistManager>("player");
                    Assert.True(host.PumpUntil(() => player.GetItemCount() == 2), "items: " + player.GetItemCount());
                    host.Pump(200);
                    Assert.Equal(new[] { deep, top }.OrderBy(p => p), player.Items.Select(i => i.Path).OrderBy(p => p));
                    Assert.Equal(folder, settings.main_MRU_Folders[0]);
                });
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    
        [Fact]
        public void AFileDroppedTwiceIsListedOnceAndAVanishedOneNotAtAll()
        {
            string folder = TestMedia.NewFolder();
            try
            {
                string wav = TestMedia.WriteWav(folder, "once.wav", 200);
                WindowSession.Run(host =>
                {
                    host.Get<Configuration2.AppSettings>("settings").PL_Auto_Play_Downloads = false;
                    host.Form.PlayFile(wav);
                    host.Form.PlayFile(wav);
                    host.Form.PlayFile(Path.Combine(folder, "gone.wav"));
                    var player = host.Get<PlaylistManager>("player");
                    Assert.Equal(new[] { wav }, player.Items.Select(i => i.Path));
                });
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
