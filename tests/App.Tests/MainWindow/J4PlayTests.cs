using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using App.Monitoring;
using Core2;
using EnginePlayerStates;
using Playlist;
using Xunit;
using TestMedia = global::App.Tests.Playback.Media;

namespace App.Tests.MainWindow
{
    /// <summary>
    /// J4 from the main window: media files dropped on the window go on the playlist, the play button
    /// plays the first, the engine's end of it moves on to the second, and pause, volume, mute and stop reach
    /// the engine. 
    /// </summary>
    public class J4PlayTests
    {
        internal static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void PlaylistOfTwoPlaysTheFirstAdvancesOnItsEndAndTheButtonsReachTheEngine()
        {
            string folder = TestMedia.NewFolder();
            try
            {
                WindowSession.Run(host =>
                {
                    host.Get<Configuration2.AppSettings>("settings").PL_Auto_Play_Downloads = false;
                    host.Form.PlayFile(TestMedia.WriteWav(folder, "first.wav", 1500));
                    host.Form.PlayFile(TestMedia.WriteWav(folder, "second.wav", 8000));
                    var player = host.Get<PlaylistManager>("player");
                    DriveSource engine = MainForm.ActiveDrive;
                    Assert.Equal(2, player.GetItemCount());
                    Assert.Equal(PlaybackState.Stopped, player.State);

                    Click(host.Get<Control>("statusIcon"));
                    Assert.True(host.PumpUntil(() => player.GetCurrentIndex() == 0 && engine.State == MediaChildList.Playing), "no play: " + player.GetCurrentIndex() + " " + engine.State + " " + player.State + " " + player.GetRepeatMode());
                    // The engine reports playing before it has an audio output (volume -1), and a volume set without one is lost.
                    Assert.True(host.PumpUntil(() => player.GetCurrentIndex() == 1 && engine.State == MediaChildList.Playing && engine.GetEngineVolume() >= 0), "no advance: " + player.GetCurrentIndex() + " " + engine.State + " " + engine.GetEngineVolume());

                    Click(host.Get<Control>("statusIcon"));
                    // The player takes the engine's pause late, from the engine's thread: a stop pressed before that would be undone by it.
                    var playerState = typeof(PlaylistManager).GetField("playerState", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                    Assert.True(host.PumpUntil(() => engine.State == MediaChildList.Paused && (PlaybackState)playerState.GetValue(player) == PlaybackState.Paused), "no pause: " + engine.State);

                    host.Get<SliderControl>("progressSlider").Value = 60;
                    Assert.True(host.PumpUntil(() => engine.GetEngineVolume() == 60), "volume " + engine.GetEngineVolume());
                    Click(host.Get<Control>("helpButton"));
                    Assert.True(host.PumpUntil(() => Native2.NativeMethods.GetMute(engine.Handle) == 1), "not muted");

                    Click(host.Get<Control>("refreshButton"));
                    Assert.True(host.PumpUntil(() => engine.State == MediaChildList.Stopped), "no stop: " + engine.State);
                    Assert.Equal(PlaybackState.Stopped, player.State);
                });
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void TaggedAudioShowsItsCoverInTheViewerAndEnablesTheLyricsButton()
        {
            string folder = TestMedia.NewFolder();
            try
            {
                string song = TestMedia.WriteWav(folder, "song.wav", 3000);
                using (var cover = new System.Drawing.Bitmap(64, 48))
                using (var png = new MemoryStream())
                {
                    cover.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                    Tag(song, TagLib.TagTypes.Id3v2, "An Album", "An Artist", "A Title", png.ToArray());
                }
                // A damaged cover: tagged, with a "picture" whose bytes are text.
                string damaged = TestMedia.WriteWav(folder, "damaged.wav", 3000);
                Tag(damaged, TagLib.TagTypes.Id3v2, null, "Damaged Artist", "Damaged Title", System.Text.Encoding.ASCII.GetBytes("not an image"));
                // A WAV tagged only in its RIFF INFO block.
                string infoSong = TestMedia.WriteWav(folder, "info.wav", 1000);
                Tag(infoSong, TagLib.TagTypes.RiffInfo, null, "Info Artist", "Info Title", null);
                WindowSession.Run(host =>
                {
                    host.Get<Configuration2.AppSettings>("settings").PL_Auto_Play_Downloads = false;
                    host.Form.PlayFile(damaged);
                    host.Form.PlayFile(song);
                    host.Form.PlayFile(TestMedia.WriteWav(folder, "plain.wav", 4000));
                    host.Form.PlayFile(infoSong);
                    var player = host.Get<PlaylistManager>("player");
                    ImageViewer.ZoomPanel viewer = host.Get<ViewerControls.ViewerPanel>("browserControl").viewer;
                    // The damaged cover counts as none: the song plays with its artist and the program goes on to the next.
                    Click(host.Get<Control>("statusIcon"));
                    Assert.True(host.PumpUntil(() => player.GetCurrentIndex() == 0 && MainForm.ActiveDrive.State == MediaChildList.Playing), "damaged song not playing: " + MainForm.ActiveDrive.State);
                    var damagedTags = player.GetCurrentItem().GetTrackInfo();
                    Assert.Equal("Damaged Artist", damagedTags.Artist);
                    Assert.Null(damagedTags.Image);
                    Click(host.Get<Control>("nextButton"));
                    Assert.True(host.PumpUntil(() => player.GetCurrentIndex() == 1 && MainForm.ActiveDrive.State == MediaChildList.Playing && viewer.Image != null), "no cover: " + MainForm.ActiveDrive.State);
                    Assert.Equal(new System.Drawing.Size(64, 48), viewer.Image.Size);
                    var info = player.GetCurrentItem().GetTrackInfo();
                    Assert.Equal(new[] { "An Album", "An Artist", "A Title" }, new[] { info.GetAlbum(), info.Artist, info.Title });
                    Assert.True(host.Get<Control>("openButton").Enabled);
                    var infoTags = player.GetItem(3).GetTrackInfo();
                    Assert.Equal(new[] { "Info Artist", "Info Title" }, new[] { infoTags.Artist, infoTags.Title });

                    // An untagged item turns the lyrics button off; the covered song played again shows its cover again.
                    Click(host.Get<Control>("nextButton"));
                    Assert.True(host.PumpUntil(() => player.GetCurrentIndex() == 2 && MainForm.ActiveDrive.State == MediaChildList.Playing && !host.Get<Control>("openButton").Enabled), "lyrics button on: " + player.GetCurrentIndex());
                    Click(host.Get<Control>("toggleButton"));
                    Assert.True(host.PumpUntil(() => player.GetCurrentIndex() == 1 && MainForm.ActiveDrive.State == MediaChildList.Playing && viewer.Image != null), "no cover again: " + player.GetCurrentIndex());
                    Assert.Equal(new System.Drawing.Size(64, 48), viewer.Image.Size);
                    Click(host.Get<Control>("refreshButton"));
                    Assert.True(host.PumpUntil(() => MainForm.ActiveDrive.State == MediaChildList.Stopped));
                });
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        // Writes album, artist, title and a picture (none when null) into the file's tag of the given type.
        private static void Tag(string path, TagLib.TagTypes type, string album, string artist, string title, byte[] picture)
        {
            using (TagLib.File file = TagLib.File.Create(path))
            {
                TagLib.Tag tag = file.GetTag(type, true);
                tag.Album = album;
                tag.Performers = new[] { artist };
                tag.Title = title;
                if (picture != null)
                    tag.Pictures = new TagLib.IPicture[] { new TagLib.Picture(new TagLib.ByteVector(picture)) };
                file.Save();
            }
        }

        [Fact]
        public void DroppedImageShowsInTheViewerFittedAndTheWheelZoomsIn()
        {
            string folder = TestMedia.NewFolder();
            try
            {
                string picture = Path.Combine(folder, "picture.png");
                using (var bitmap = new System.Drawing.Bitmap(1600, 900))
                {
                    bitmap.Save(picture, System.Drawing.Imaging.ImageFormat.Png);
                }
                WindowSession.Run(host =>
                {
                    host.Get<Configuration2.AppSettings>("settings").PL_Auto_Play_Downloads = false;
                    host.Form.PlayFile(picture);
                    // The viewer skips a resize that comes while it loads: the layout settles first.
                    host.Pump(500);
                    // The playlist tells when the image is handed to the viewer (the first image is loaded twice: the wait lets both end), after the window's own handler.
                    bool loaded = false;
                    host.Get<PlaylistManager>("player").ItemSelected += () => host.Form.BeginInvoke((MethodInvoker)(() => loaded = true));
                    Click(host.Get<Control>("statusIcon"));

                    ViewerControls.ViewerPanel panel = host.Get<ViewerControls.ViewerPanel>("browserControl");
                    ImageViewer.ZoomPanel viewer = panel.viewer;
                    FieldInfo busy = typeof(ImageViewer.ZoomPanel).GetField("loadInProgress", BindingFlags.Instance | BindingFlags.NonPublic);
                    object loadLock = typeof(ImageViewer.ZoomPanel).GetField("loadLock", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(viewer);
                    Assert.True(host.PumpUntil(() => { lock (loadLock) return loaded && !(bool)busy.GetValue(viewer) && viewer.GetHasImage() && viewer.Image != null; }), "no image: " + viewer.GetStatusText());
                    Assert.Equal(new System.Drawing.Size(1600, 900), viewer.Image.Size);
                    float fit = viewer.GetFitZoom();
                    Assert.InRange(fit, 0.01f, 0.99f);
                    Assert.Equal(fit, viewer.GetZoomFactor(), 3);

                    typeof(Control).GetMethod("OnMouseWheel", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(panel, new object[] { new MouseEventArgs(MouseButtons.None, 0, panel.Width / 2, panel.Height / 2, 120) });
                    Assert.Equal(fit * 1.3f, viewer.GetZoomFactor(), 3);
                });
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    
        [Fact]
        public void ActivatingARowOfThePlaylistListPlaysThatItem()
        {
            string folder = TestMedia.NewFolder();
            try
            {
                WindowSession.Run(host =>
                {
                    host.Get<Configuration2.AppSettings>("settings").PL_Auto_Play_Downloads = false;
                    host.Form.PlayFile(TestMedia.WriteWav(folder, "one.wav", 3000));
                    host.Form.PlayFile(TestMedia.WriteWav(folder, "two.wav", 3000));
                    var player = host.Get<PlaylistManager>("player");
                    HotkeyManager list = host.Get<HotkeyManager>("nzbPlayer");
                    Assert.Equal(2, list.Items.Count);

                    list.Items[1].Selected = true;
                    typeof(ListView).GetMethod("OnItemActivate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
                    Assert.True(host.PumpUntil(() => player.GetCurrentIndex() == 1 && MainForm.ActiveDrive.State == MediaChildList.Playing));
                    Click(host.Get<Control>("refreshButton"));
                    Assert.True(host.PumpUntil(() => MainForm.ActiveDrive.State == MediaChildList.Stopped));
                });
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    
        [Fact]
        public void RemovingAnItemDropsItsRowFromThePlaylistList()
        {
            string folder = TestMedia.NewFolder();
            try
            {
                WindowSession.Run(host =>
                {
                    host.Get<Configuration2.AppSettings>("settings").PL_Auto_Play_Downloads = false;
                    host.Form.PlayFile(TestMedia.WriteWav(folder, "one.wav", 1000));
                    host.Form.PlayFile(TestMedia.WriteWav(folder, "two.wav", 1000));
                    var player = host.Get<PlaylistManager>("player");
                    HotkeyManager list = host.Get<HotkeyManager>("nzbPlayer");

                    player.RemoveItem(player.GetItem(0));
                    Assert.Same(player.GetItem(0), ((ListViewItem)Assert.Single(list.Items)).Tag);
                    Assert.Equal(0, player.GetItem(0).index);
                });
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    
        [Fact]
        public void NextAndPreviousMoveOneItemAndTheEndOfTheLastStopsThePlaylist()
        {
            string folder = TestMedia.NewFolder();
            try
            {
                WindowSession.Run(host =>
                {
                    host.Get<Configuration2.AppSettings>("settings").PL_Auto_Play_Downloads = false;
                    host.Form.PlayFile(TestMedia.WriteWav(folder, "long.wav", 4000));
                    host.Form.PlayFile(TestMedia.WriteWav(folder, "short.wav", 3000));
                    var player = host.Get<PlaylistManager>("player");
                    DriveSource engine = MainForm.ActiveDrive;

                    Click(host.Get<Control>("statusIcon"));
                    Assert.True(host.PumpUntil(() => player.GetCurrentIndex() == 0 && engine.State == MediaChildList.Playing));
                    Click(host.Get<Control>("nextButton"));
                    Assert.True(host.PumpUntil(() => player.GetCurrentIndex() == 1 && engine.State == MediaChildList.Playing));
                    // The last item's end stops the playlist where it is.
                    Assert.True(host.PumpUntil(() => player.State == PlaybackState.Stopped && engine.State != MediaChildList.Playing), "state " + player.State + " " + engine.State);
                    Assert.Equal(1, player.GetCurrentIndex());

                    Click(host.Get<Control>("toggleButton"));
                    Assert.True(host.PumpUntil(() => player.GetCurrentIndex() == 0 && engine.State == MediaChildList.Playing));
                    Click(host.Get<Control>("toggleButton"));
                    host.Pump(300);
                    Assert.Equal(0, player.GetCurrentIndex());
                    Click(host.Get<Control>("refreshButton"));
                    Assert.True(host.PumpUntil(() => engine.State == MediaChildList.Stopped));
                });
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void PreviousBeforeAnythingPlayedLeavesThePlaylistAsItIs()
        {
            string folder = TestMedia.NewFolder();
            try
            {
                WindowSession.Run(host =>
                {
                    host.Get<Configuration2.AppSettings>("settings").PL_Auto_Play_Downloads = false;
                    host.Form.PlayFile(TestMedia.WriteWav(folder, "one.wav", 1000));
                    var player = host.Get<PlaylistManager>("player");

                    Click(host.Get<Control>("toggleButton"));
                    host.Pump(300);
                    Assert.Equal(-1, player.GetCurrentIndex());
                    Assert.Equal(PlaybackState.Stopped, player.State);
                });
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
