using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Engine;
using PlayerOutputLines;
using Playlist;
using PlayerOutputStreams;
using EngineChoice;
using Xunit;
using TestMedia = global::App.Tests.Playback.Media;

namespace App.Tests.MainWindow
{
    /// <summary>
    /// J5 from the main window: the engine submenu switches playback to the external player (the stand-in
    /// under stubs/player), which then plays a dropped file; the Audio menu lists its tracks and choosing
    /// one sends the track command to the player.
    /// </summary>
    public class J5EngineTests
    {
        private static string PlayerFolder()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(folder, "stubs", "player")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
            }
            return Path.Combine(folder, "stubs", "player");
        }

        [Fact]
        public void ExternalEngineChosenFromTheMenuPlaysAndTakesATrackChoice()
        {
            string previousFolder = Environment.CurrentDirectory;
            string previousPath = Environment.GetEnvironmentVariable("PATH");
            string journal = Path.GetTempFileName();
            string folder = TestMedia.NewFolder();
            try
            {
                // The program finds the player by its hidden names in the working folder and on the path.
                string player = PlayerFolder();
                Environment.CurrentDirectory = player;
                Environment.SetEnvironmentVariable("PATH", player + Path.PathSeparator + previousPath);
                Environment.SetEnvironmentVariable("PLAYER_JOURNAL", journal);
                WindowSession.Run(host =>
                {
                    var settings = host.Get<Configuration2.AppSettings>("settings");
                    settings.PL_Auto_Play_Downloads = false;
                    var playlist = host.Get<PlaylistManager>("player");
                    var engine = host.Get<EngineProcess>("playbackControl");
                    var lines = new List<CommandArgs>();
                    engine.Notification += e => { lock (lines) lines.Add(e); };

                    host.Get<ToolStripMenuItem>("alternateModeItem").PerformClick();
                    Assert.Equal(MirrorSettings.External, playlist.GetRepeatMode());
                    Assert.True(host.Get<ToolStripMenuItem>("alternateModeItem").Checked);
                    Assert.False(host.Get<ToolStripMenuItem>("defaultModeItem").Checked);

                    string wav = TestMedia.WriteWav(folder, "clip.wav", 200);
                    host.Form.PlayFile(wav);
                    J4PlayTests.Click(host.Get<Control>("statusIcon"));
                    Assert.True(host.PumpUntil(() => { lock (lines) return lines.Any(l => l.Kind == NotificationKind.Status && l.Text.Contains(wav)); }), "the player did not start");

                    ToolStripMenuItem audio = host.Get<ToolStripMenuItem>("driveListMenu");
                    audio.PerformClick();
                    ToolStripMenuItem track = audio.DropDownItems.OfType<ToolStripMenuItem>().First();
                    Assert.Contains(host.Get<ToolStripMenuItem>("alertToggleItem"), audio.DropDownItems.OfType<ToolStripMenuItem>());
                    track.PerformClick();
                    Assert.True(host.PumpUntil(() => File.ReadAllText(journal).Contains(Resources2.ResourceStrings.GetString2(102314))), "no track command");
                });
            }
            finally
            {
                Environment.CurrentDirectory = previousFolder;
                Environment.SetEnvironmentVariable("PATH", previousPath);
                Environment.SetEnvironmentVariable("PLAYER_JOURNAL", null);
                File.Delete(journal);
                Directory.Delete(folder, true);
            }
        }
    
        [Fact]
        public void EngineVersionCheckEnablesTheTrackMenusOnlyForARecentEnoughEngine()
        {
            WindowSession.Run(host =>
            {
                // The version check's answers are read by the start's engine check under its own names.
                Assert.Equal(EngineInstallation.ConnectionState.Initialized, host.Call("CheckVersion", "3.0.21"));
                Assert.Equal(EngineInstallation.ConnectionState.Initialized, host.Call("CheckVersion", AppInfo.AppSettings.BackupPath));
                Assert.Equal(EngineInstallation.ConnectionState.NeedsUpdate, host.Call("CheckVersion", "1.9.9"));
                Assert.Equal(EngineInstallation.ConnectionState.Failed, host.Call("CheckVersion", "3.0"));

                host.Call("RefreshConnectionState");
                Assert.True(host.Get<ToolStripMenuItem>("driveListMenu").Enabled);
                Assert.True(host.Get<ToolStripMenuItem>("modeMenu").Enabled);
            }, false);
        }
    }
}
