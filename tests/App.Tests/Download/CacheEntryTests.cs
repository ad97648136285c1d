using System;
using System.IO;
using System.Threading.Tasks;
using Downloads;
using FileCache;
using Spans;
using Xunit;

namespace App.Tests.Download
{
    public class CacheEntryTests : IDisposable
    {
        private readonly string source = Path.Combine(Path.GetTempPath(), "dl-cache-" + Guid.NewGuid().ToString("N"));

        public void Dispose() { try { File.Delete(source); } catch { } }

        private static Dependency Segment(DownloadItem item, long start, long end, bool written)
        {
            var segment = new Dependency(item, "<m" + start + ">", end - start, start + 1);
            segment.Start = start;
            segment.End = end;
            segment.IsWritten = written;
            return segment;
        }

        // Play while downloading: a read of the cached copy returns the bytes already written and
        // waits for a range whose segment is not written yet.
        [Fact]
        public void ReadWaitsUntilTheCoveringSegmentIsWritten()
        {
            File.WriteAllBytes(source, new byte[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 });
            var item = new DownloadItem(null, "\"movie.avi\"");
            item.SetFileSize(10);
            var late = Segment(item, 5, 10, false);
            item.GetSegments().Add(Segment(item, 0, 5, true));
            item.GetSegments().Add(late);
            var entry = new CacheEntry(source, source + ".cache", item);
            FileShield.FilterHost.Stopped = false;

            byte[] head = new byte[5];
            int read = 0;
            entry.Read(head, 0, 5, ref read);
            Assert.Equal(5, read);
            Assert.Equal(new byte[] { 0, 1, 2, 3, 4 }, head);

            byte[] tail = new byte[8];
            var pending = Task.Run(() => { int n = 0; entry.Read(tail, 5, 8, ref n); return n; });
            Assert.False(pending.Wait(300));
            late.IsWritten = true;
            Assert.True(pending.Wait(5000));
            Assert.Equal(5, pending.Result);
            Assert.Equal(new byte[] { 5, 6, 7, 8, 9, 0, 0, 0 }, tail);
            entry.Dispose();
        }
    }
}
