using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using App.Monitoring;
using Core2;
using ryI1aD7Gl2TUl4HgUjZ;
using Playlist;
using Xunit;
using TestMedia = global::App.Tests.Playback.Media;

namespace App.Tests.MainWindow
{
    /// <summary>
    /// J4 from the main window: media files dropped on the window go on the playlist, the play button
    /// plays the first, the engine's end of it moves on to the second, and pause, volume and stop reach
    /// the engine. Each body runs as a fresh start (FreshStart).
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
            FreshStart.Run(typeof(J4PlayTests), nameof(PlaylistOfTwo));
        }

        private static void PlaylistOfTwo()
        {
            string folder = TestMedia.NewFolder();
            try
            {
                using (var host = new MainWindowHost())
                {
                    host.Get<Configuration2.AppSettings>("settings").PL_Auto_Play_Downloads = false;
                    host.Form.PlayFile(TestMedia.WriteWav(folder, "first.wav", 1500));
                    host.Form.PlayFile(TestMedia.WriteWav(folder, "second.wav", 4000));
                    var player = host.Get<PlaylistManager>("player");
                    DriveSource engine = MainForm.ActiveDrive;
                    Assert.Equal(2, player.GetItemCount());
                    Assert.Equal(PlaybackState.Stopped, player.State);

                    Click(host.Get<Control>("statusIcon"));
                    Assert.True(host.PumpUntil(() => player.GetCurrentIndex() == 0 && engine.State == MediaChildList.Playing), "no play: " + player.GetCurrentIndex() + " " + engine.State + " " + player.State + " " + player.GetRepeatMode());
                    Assert.True(host.PumpUntil(() => player.GetCurrentIndex() == 1 && engine.State == MediaChildList.Playing), "no advance: " + player.GetCurrentIndex() + " " + engine.State);

                    Click(host.Get<Control>("statusIcon"));
                    Assert.True(host.PumpUntil(() => engine.State == MediaChildList.Paused), "no pause: " + engine.State);

                    host.Get<SliderControl>("progressSlider").Value = 60;
                    Assert.True(host.PumpUntil(() => engine.GetEngineVolume() == 60), "volume " + engine.GetEngineVolume());

                    Click(host.Get<Control>("refreshButton"));
                    Assert.True(host.PumpUntil(() => engine.State == MediaChildList.Stopped), "no stop: " + engine.State);
                    Assert.Equal(PlaybackState.Stopped, player.State);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void DroppedImageShowsInTheViewerFittedAndTheWheelZoomsIn()
        {
            FreshStart.Run(typeof(J4PlayTests), nameof(ImageInTheViewer));
        }

        private static void ImageInTheViewer()
        {
            string folder = TestMedia.NewFolder();
            try
            {
                string picture = Path.Combine(folder, "picture.png");
                using (var bitmap = new System.Drawing.Bitmap(1600, 900))
                {
                    bitmap.Save(picture, System.Drawing.Imaging.ImageFormat.Png);
                }
                using (var host = new MainWindowHost())
                {
                    host.Get<Configuration2.AppSettings>("settings").PL_Auto_Play_Downloads = false;
                    host.Form.PlayFile(picture);
                    // The viewer skips a resize that comes while it loads: the layout settles first.
                    host.Pump(500);
                    Click(host.Get<Control>("statusIcon"));

                    ViewerControls.ViewerPanel panel = host.Get<ViewerControls.ViewerPanel>("browserControl");
                    ImageViewer.ZoomPanel viewer = panel.viewer;
                    Assert.True(host.PumpUntil(() => viewer.GetHasImage() && viewer.Image != null), "no image: " + viewer.GetStatusText());
                    Assert.Equal(new System.Drawing.Size(1600, 900), viewer.Image.Size);
                    float fit = viewer.GetFitZoom();
                    Assert.InRange(fit, 0.01f, 0.99f);
                    Assert.Equal(fit, viewer.GetZoomFactor(), 3);

                    typeof(Control).GetMethod("OnMouseWheel", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(panel, new object[] { new MouseEventArgs(MouseButtons.None, 0, panel.Width / 2, panel.Height / 2, 120) });
                    Assert.Equal(fit * 1.3f, viewer.GetZoomFactor(), 3);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    
        [Fact]
        public void ActivatingARowOfThePlaylistListPlaysThatItem()
        {
            FreshStart.Run(typeof(J4PlayTests), nameof(RowActivation));
        }

        private static void RowActivation()
        {
            string folder = TestMedia.NewFolder();
            try
            {
                using (var host = new MainWindowHost())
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
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
