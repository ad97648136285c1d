using System;
using System.IO;
using System.Reflection;
using System.Threading;
using InstanceMessaging;
using Xunit;

namespace App.Tests.Shell
{
    [Collection("copy-data channel")]
    public class StartTests
    {
        [Fact]
        public void SecondStartHandsItsPathToTheRunningInstanceAndEnds()
        {
            string channel = Resources2.ResourceStrings.GetString2(44814);
            string folder = Path.Combine(Path.GetTempPath(), "apptests-" + Guid.NewGuid().ToString("N"));
            string saved = CopyDataReceiver.Folder;
            CopyDataReceiver.Folder = folder;
            try
            {
                using (var running = new CopyDataReceiver())
                using (var received = new ManualResetEventSlim())
                {
                    string[] got = null;
                    running.Ir6s4W5RoL().QOe0aha8JQ(channel);
                    running.E6t0s2Yo1n += (s, e) => { got = (string[])e.GetData(); received.Set(); };

                    string path = Path.Combine(folder, "a" + Resources2.ResourceStrings.GetString2(53198));
                    MethodInfo main = typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
                    // Returns at once: the start hands over and opens no window.
                    main.Invoke(null, new object[] { new[] { path } });

                    Assert.True(received.Wait(5000));
                    Assert.Equal(new[] { path }, got);
                }
            }
            finally
            {
                CopyDataReceiver.Folder = saved;
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }
    }
}
