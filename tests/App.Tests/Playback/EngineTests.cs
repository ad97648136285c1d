using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Core2;
using NativeLibraryLoader;
using Playback.Children;
using Playback.Time;
using EnginePlayerStates;
using Xunit;

namespace App.Tests.Playback
{
    /// <summary>
    /// The in-process engine (J4): the wrapper over the engine library plays a WAV the test
    /// writes, with the library's dummy outputs.
    /// </summary>
    public class EngineTests : IDisposable
    {
        private readonly string folder = Media.NewFolder();
        private readonly NativeLibrary library = new NativeLibrary(NativeLibrary.HeadlessOptions);
        private readonly DriveSource player;
        private readonly List<MediaChildList> states = new List<MediaChildList>();
        private readonly List<long> ticks = new List<long>();

        public EngineTests()
        {
            player = new DriveSource(library);
            player.StateChanged += (s, e) => { lock (states) { states.Add(e.Children()); Monitor.PulseAll(states); } };
            player.TimeChanged += (s, e) => { lock (ticks) { ticks.Add(e.TimeTicks()); } };
        }

        public void Dispose()
        {
            player.Dispose();
            library.Dispose();
            Directory.Delete(folder, true);
        }

        /// <summary>Waits for the state's event and answers the events seen up to it.</summary>
        private List<MediaChildList> WaitFor(MediaChildList state)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            lock (states)
            {
                while (!states.Contains(state))
                {
                    Assert.True(DateTime.Now < end, "no " + state + " event; saw " + string.Join(",", states));
                    Monitor.Wait(states, 100);
                }
                List<MediaChildList> seen = new List<MediaChildList>(states);
                states.Clear();
                return seen;
            }
        }

        private int EngineVolumeSettlingOn(int expected)
        {
            DateTime end = DateTime.Now.AddSeconds(2);
            while (player.GetEngineVolume() != expected && DateTime.Now < end)
            {
                Thread.Sleep(20);
            }
            return player.GetEngineVolume();
        }

        [Fact]
        public void PlaysToTheEndAndReportsStatesAndTime()
        {
            player.Open(Media.WriteWav(folder, "tone.wav", 2000));
            player.Status.Check();
            player.Play();
            player.Status.Check();
            WaitFor(MediaChildList.Playing);
            WaitFor(MediaChildList.MediaEnded);
            Assert.Equal(MediaChildList.MediaEnded, player.State);
            lock (ticks)
            {
                Assert.NotEmpty(ticks);
            }
        }

        [Fact]
        public void PauseVolumeAndStopReachTheEngine()
        {
            player.Open(Media.WriteWav(folder, "long.wav", 5000));
            player.Play();
            WaitFor(MediaChildList.Playing);

            // The engine's sound output takes a volume asynchronously.
            player.Volume = 60;
            Assert.Equal(60, EngineVolumeSettlingOn(60));
            player.Volume = 200;
            Assert.Equal(125, EngineVolumeSettlingOn(125));

            player.TogglePause();
            WaitFor(MediaChildList.Paused);
            Assert.Equal(MediaChildList.Paused, player.State);
            player.TogglePause();
            WaitFor(MediaChildList.Playing);

            player.Stop();
            WaitFor(MediaChildList.Stopped);
            Assert.Equal(MediaChildList.Stopped, player.State);
        }

        [Fact]
        public void LettingGoOfAnEndedItemIsNotReportedAsAStop()
        {
            // The playlist takes a reported stop while playing for the end of the item: the
            // release before the next item must not look like one.
            player.Open(Media.WriteWav(folder, "short.wav", 300));
            player.Play();
            WaitFor(MediaChildList.MediaEnded);
            player.Release();
            player.Open(Media.WriteWav(folder, "next.wav", 5000));
            player.Play();
            Assert.DoesNotContain(MediaChildList.Stopped, WaitFor(MediaChildList.Playing));
            player.Stop();
            WaitFor(MediaChildList.Stopped);
        }

        [Fact]
        public void OpeningAMissingFileEndsInError()
        {
            player.Open(Path.Combine(folder, "missing.wav"));
            player.Play();
            WaitFor(MediaChildList.Error);
        }

        [Fact]
        public void VersionReadsAsThreeNumbers()
        {
            string[] parts = NativeLibrary.ReadDefaultInstallDirectory().Split('.');
            Assert.True(parts.Length >= 3);
            Assert.True(int.Parse(parts[0]) >= 3);
        }
    }
}
