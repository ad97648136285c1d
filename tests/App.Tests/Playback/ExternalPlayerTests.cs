using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Engine;
using PlayerOutputLines;
using PlayerOutputStreams;
using Xunit;

namespace App.Tests.Playback
{
    [CollectionDefinition("working folder", DisableParallelization = true)]
    public class WorkingFolderCollection
    {
    }

    /// <summary>
    /// The external player (J4, J5): EngineProcess starts the stand-in under the names the program
    /// gives it, sorts its output lines by prefix, and sends its commands to the player's stdin.
    /// </summary>
    [Collection("working folder")]
    public class ExternalPlayerTests : IDisposable
    {
        private readonly string previousFolder = Environment.CurrentDirectory;
        private readonly string previousPath = Environment.GetEnvironmentVariable("PATH");
        private readonly string journal = Path.GetTempFileName();
        private readonly List<CommandArgs> lines = new List<CommandArgs>();
        private readonly EngineProcess engine = new EngineProcess(IntPtr.Zero);

        public ExternalPlayerTests()
        {
            // The player and its folder go by the hidden names the program gives them; the stand-in
            // carries those names in stubs/player.
            string player = PlayerFolder();
            Environment.CurrentDirectory = player;
            Environment.SetEnvironmentVariable("PATH", player + Path.PathSeparator + previousPath);
            Environment.SetEnvironmentVariable("PLAYER_JOURNAL", journal);
            engine.Notification += e => { lock (lines) { lines.Add(e); Monitor.PulseAll(lines); } };
        }

        public void Dispose()
        {
            engine.Shutdown();
            Environment.CurrentDirectory = previousFolder;
            Environment.SetEnvironmentVariable("PATH", previousPath);
            Environment.SetEnvironmentVariable("PLAYER_JOURNAL", null);
            File.Delete(journal);
        }

        private static string PlayerFolder()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(folder, "stubs", "player")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
            }
            return Path.Combine(folder, "stubs", "player");
        }

        private CommandArgs WaitFor(NotificationKind kind)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            lock (lines)
            {
                while (true)
                {
                    CommandArgs found = lines.Find(l => l.Kind == kind);
                    if (found != null)
                    {
                        lines.Remove(found);
                        return found;
                    }
                    Assert.True(DateTime.Now < end, "no " + kind + " line");
                    Monitor.Wait(lines, 100);
                }
            }
        }

        [Fact]
        public void StartsThePlayerAndSendsItsCommands()
        {
            engine.Start("/media/clip.avi");

            // The status line arrives without its prefix and names the path the player was given.
            Assert.StartsWith("playing /media/clip.avi", WaitFor(NotificationKind.Status).Text);

            engine.Paused = true;
            WaitFor(NotificationKind.Progress);
            engine.Volume = 40;
            WaitFor(NotificationKind.Progress);
            engine.SendQuit();
            WaitFor(NotificationKind.Progress);

            Assert.Equal(40, engine.Volume);
            string sent = File.ReadAllText(journal);
            Assert.Contains(Resources2.ResourceStrings.GetString2(102350), sent);
            Assert.Contains(Resources2.ResourceStrings.GetString2(102214), sent);
            Assert.Contains(Resources2.ResourceStrings.GetString2(102172), sent);
        }

        [Fact]
        public void VolumeOutsideZeroToHundredIsNotSent()
        {
            engine.Start("/media/clip.avi");
            WaitFor(NotificationKind.Status);

            engine.Volume = 125;
            engine.Speed = 1;
            WaitFor(NotificationKind.Progress);

            Assert.DoesNotContain(Resources2.ResourceStrings.GetString2(102214), File.ReadAllText(journal));
        }

        // The next item starts the player again: the player of the item before ends.
        [Fact]
        public void StartingTheNextItemEndsThePlayerBefore()
        {
            engine.Start("/media/one.avi");
            WaitFor(NotificationKind.Status);
            int first = ((System.Diagnostics.Process)typeof(EngineProcess).GetField("_process", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(engine)).Id;

            engine.Start("/media/two.avi");

            Assert.StartsWith("playing /media/two.avi", WaitFor(NotificationKind.Status).Text);
            Assert.Throws<ArgumentException>(() => System.Diagnostics.Process.GetProcessById(first));
        }
    }
}
