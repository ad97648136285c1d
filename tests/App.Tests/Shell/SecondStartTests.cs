using System;
using System.IO;
using System.Threading;
using InstanceMessaging;
using Xunit;

namespace App.Tests.Shell
{
    [Collection("copy-data channel")]
    public class SecondStartTests
    {
        [Fact]
        public void SecondStartHandsItsArgumentsToTheFirst()
        {
            string channel = Resources2.ResourceStrings.GetString2(44814);
            string folder = Path.Combine(Path.GetTempPath(), "apptests-" + Guid.NewGuid().ToString("N"));
            string saved = CopyDataReceiver.Folder;
            CopyDataReceiver.Folder = folder;
            try
            {
                // Nothing listens yet: this start is the first.
                Assert.False(CopyDataReceiver.Send(channel, new[] { "x" }));

                using (var receiver = new CopyDataReceiver())
                using (var received = new ManualResetEventSlim())
                {
                    DataReceivedArgs args = null;
                    receiver.Ir6s4W5RoL().QOe0aha8JQ(channel);
                    receiver.E6t0s2Yo1n += (s, e) => { args = e; received.Set(); };

                    string[] sent = { "/home/u/a" + Resources2.ResourceStrings.GetString2(53198), "-" + Resources2.ResourceStrings.GetString2(94306) };
                    Assert.True(CopyDataReceiver.Send(channel, sent));
                    Assert.True(received.Wait(5000));
                    Assert.Equal(channel, args.ChannelName);
                    Assert.Equal(sent, (string[])args.GetData());
                }
                // Once the first has ended, a new start is the first again.
                Assert.False(CopyDataReceiver.Send(channel, new[] { "x" }));
            }
            finally
            {
                CopyDataReceiver.Folder = saved;
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void CommandLineTellsOptionsFromPaths()
        {
            string url = Resources2.ResourceStrings.GetString2(94290);
            string play = Resources2.ResourceStrings.GetString2(94306);
            string hidden = Resources2.ResourceStrings.GetString2(94312);
            var args = new CommandLineArgs(new[] { "/" + url + "=http://127.0.0.1/x?a=b", "-" + play, "/home/u/film.mkv", "C:\\x\\y.nzb" });

            Assert.Equal("http://127.0.0.1/x?a=b", args.GetOption(url));
            Assert.Equal("", args.GetOption(play));
            Assert.Null(args.GetOption(hidden));
            Assert.Equal(new[] { "/home/u/film.mkv", "C:\\x\\y.nzb" }, args.GetPaths());
        }
    }
}
