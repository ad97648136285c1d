using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using Resilience;
using Xunit;

namespace App.Tests.Download
{
    public class ZipTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "dl-zip-" + Guid.NewGuid().ToString("N"));

        public ZipTests() { Directory.CreateDirectory(folder); }

        public void Dispose() { try { Directory.Delete(folder, true); } catch { } }

        private string MakeZip(params (string name, string text)[] entries)
        {
            string path = Path.Combine(folder, "drop.zip");
            using (var zip = new ZipOutputStream(File.Create(path)))
            {
                foreach (var (name, text) in entries)
                {
                    zip.PutNextEntry(new ZipEntry(name));
                    byte[] data = Encoding.ASCII.GetBytes(text);
                    zip.Write(data, 0, data.Length);
                }
            }
            return path;
        }

        // J1: the watch folder unpacks a dropped zip next to itself, only the entries matching the
        // watched suffix, and the policy's Confirmation hears of each file written.
        [Fact]
        public void WatchFolderZipUnpacksMatchingEntriesNextToItself()
        {
            string suffix = Resources2.ResourceStrings.GetString2(92606);
            string zip = MakeZip(("job." + suffix, "nzb body"), ("readme.txt", "other"));
            var completed = new List<string>();
            RetryPolicy policy = new RetryPolicy();
            policy.Confirmation = new LifecycleEventHandler((s, e) => completed.Add(Path.GetFileName(e.Name)));

            new JobHandle(policy).Extract(zip, Path.GetDirectoryName(zip), suffix);

            Assert.Equal("nzb body", File.ReadAllText(Path.Combine(folder, "job." + suffix)));
            Assert.False(File.Exists(Path.Combine(folder, "readme.txt")));
            Assert.Equal(new[] { "job." + suffix }, completed);
        }

        // A RetryCheck subscriber that says no keeps the file from being written.
        [Fact]
        public void RetryCheckRefusalSkipsTheEntry()
        {
            string suffix = Resources2.ResourceStrings.GetString2(92606);
            string zip = MakeZip(("job." + suffix, "nzb body"));
            RetryPolicy policy = new RetryPolicy();
            policy.RetryCheck = new NotifyEventHandler((s, e) => e.ContinueRunning = false);

            new JobHandle(policy).Extract(zip, folder, suffix);

            Assert.False(File.Exists(Path.Combine(folder, "job." + suffix)));
        }
    }
}
