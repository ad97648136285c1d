using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Linq;
using System.Threading;
using Xunit;
using R = Resources2.ResourceStrings;

namespace App.Tests.Download
{
    // The queue's view (the download list) as the engine sees it: nothing to start next.
    internal class TestQueueView : App.Download.Contracts.IDownloadQueue
    {
        public Catalog.JobDispatcher DownloadNext() { return null; }
        public void AddNZB(Catalog.JobDispatcher job) { }
        public void UpdateDownloadStatus(Catalog.JobDispatcher job) { }
        public void QueuProcessingComplete() { }
    }

    public class EngineTests : IDisposable
    {
        private static readonly object managerLock = new object();
        private static DownloadEngine.DownloadManager2 manager;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "dl-engine-" + Guid.NewGuid().ToString("N"));

        public EngineTests()
        {
            Directory.CreateDirectory(folder);
            var settings = Configuration2.AppSettings.Load();
            settings.DL_Folder = Path.Combine(folder, "done");
            settings.DL_TEMP_Folder = Path.Combine(folder, "temp");
            settings.Usenet_Addr = NewsServer.Host;
            ServerPool.GetServers()[0] = NewsServer.Server();
            lock (managerLock)
            {
                if (manager == null)
                    manager = new DownloadEngine.DownloadManager2(System.Globalization.CultureInfo.InvariantCulture, new TestQueueView(), folder);
            }
        }

        public void Dispose() { try { Directory.Delete(folder, true); } catch { } }

        // An NZB in the element and attribute names LoadManifest reads (hidden strings, so their
        // placeholders): one file, its group, its segments with bytes and number.
        internal static string Nzb(string folder, string name, string subject, IList<(string id, long bytes)> segments)
        {
            var xml = new StringBuilder();
            xml.Append($"<{R.GetString2(49026)}>");
            xml.Append($"<{R.GetString2(53222)} {R.GetString2(53234)}=\"{subject.Replace("\"", "&quot;")}\">");
            xml.Append($"<{R.GetString2(45030)}>{NewsServer.Group}</{R.GetString2(45030)}>");
            for (int i = 0; i < segments.Count; i++)
                xml.Append($"<{R.GetString2(53300)} {R.GetString2(49988)}=\"{segments[i].bytes}\" {R.GetString2(53318)}=\"{i + 1}\">{segments[i].id}</{R.GetString2(53300)}>");
            xml.Append($"</{R.GetString2(53222)}></{R.GetString2(49026)}>");
            string path = Path.Combine(folder, name + ".nzb");
            File.WriteAllText(path, xml.ToString());
            return path;
        }

        // Posts file in parts of partSize; the part numbers in skip are left unposted.
        internal static List<(string id, long bytes)> PostFile(byte[] file, string name, int partSize, params int[] skip)
        {
            var segments = new List<(string, long)>();
            int total = (file.Length + partSize - 1) / partSize;
            for (int part = 1; part <= total; part++)
            {
                string id = Guid.NewGuid().ToString("N") + "@test";
                int begin = (part - 1) * partSize;
                int length = Math.Min(partSize, file.Length - begin);
                byte[] body = NewsServer.YencPart(file, name, part, total, begin, length);
                if (Array.IndexOf(skip, part) < 0)
                    NewsServer.Post(id, $"\"{name}\" yEnc ({part}/{total})", body);
                segments.Add((id, body.Length));
            }
            return segments;
        }

        private static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 300 && !done(); i++) Thread.Sleep(100);
            Assert.True(done());
        }

        [Fact]
        public void NzbJobDownloadsArticlesAndAssemblesTheFile()
        {
            var file = new byte[130000];
            new Random(11).NextBytes(file);
            var segments = PostFile(file, "data.bin", 40000);
            Catalog.JobDispatcher job = manager.GetImporter().Import(Nzb(folder, "job1", "\"data.bin\" yEnc (1/4)", segments));
            Assert.NotNull(job);
            Assert.Equal(4, job.Segments.Count);

            job.Start();
            WaitFor(() => job.HasFlag(StateFlags.DownloadFlags.Completed));

            Assert.Equal(file, File.ReadAllBytes(Path.Combine(job.FolderPath, "data.bin")));
            Assert.True(job.Entries[0].AllSegmentsDone());
            Assert.Empty(Directory.GetFiles(job.hashValue));
        }

        [Fact]
        public void MissingArticleIsSetAsideAndTheJobStillEnds()
        {
            var file = new byte[100000];
            new Random(12).NextBytes(file);
            var segments = PostFile(file, "gap.bin", 40000, 2);
            Catalog.JobDispatcher job = manager.GetImporter().Import(Nzb(folder, "job2", "\"gap.bin\" yEnc (1/3)", segments));

            job.Start();
            WaitFor(() => job.HasFlag(StateFlags.DownloadFlags.Completed));

            // written plus set-aside segments account for every segment of the job
            Assert.Equal(3L, job.FinishedCount);
            Assert.Equal(EntryState.Missing, job.Segments[1].State);
            Assert.False(job.Entries[0].AllSegmentsDone());
            // the other articles were fetched and written; the missing one is not waited for
            Assert.True(job.Segments[0].IsWritten);
            Assert.True(job.Segments[2].IsWritten);
        }

        [Fact]
        public void DownloadedRarIsUnpackedIntoTheJobFolder()
        {
            var movie = new byte[1600000];
            new Random(13).NextBytes(movie);
            byte[] rar = ArchiveTests.StoredRar(0, ("movie.bin", movie, 0));
            var segments = PostFile(rar, "set.rar", 262144);
            Catalog.JobDispatcher job = manager.GetImporter().Import(Nzb(folder, "job3", "\"set.rar\" yEnc (1/7)", segments));

            job.Start();
            WaitFor(() => job.HasFlag(StateFlags.DownloadFlags.Extracted) && job.HasFlag(StateFlags.DownloadFlags.Completed));

            // the entry was copied out while the archive came, then unpacked whole
            Assert.Equal(movie, File.ReadAllBytes(Path.Combine(job.FolderPath, "movie.bin")));
            Assert.Equal(rar, File.ReadAllBytes(Path.Combine(job.FolderPath, "set.rar")));
            Assert.False(job.Compressed);
            Assert.False(job.Encrypted);
        }

        [Fact]
        public void EncryptedRarAsksTheHostForItsPasswordAndIsUnpackedWithTheAnswerOrLeft()
        {
            var movie = new byte[100003];
            new Random(15).NextBytes(movie);
            byte[] rar = ArchiveTests.EncryptedRar("movie.bin", movie, "secret");
            var asked = new List<string>();
            bool answered = false;
            // the window's prompt (MainForm.OpenDatabaseFile) answers so: the archive is the sender
            DownloadEngine.DownloadManager2.PlaylistChangedHandler prompt = (sender, args) =>
            {
                lock (asked) asked.Add(((UnrarWrapper.RarArchive)sender).FileName);
                args.Password = "secret";
                args.Continue = answered;
            };
            foreach (bool answer in new[] { false, true })
            {
                answered = answer;
                Catalog.JobDispatcher job = manager.GetImporter().Import(Nzb(folder, "locked" + answer, "\"set.rar\" yEnc (1/1)", PostFile(rar, "set.rar", 262144)));
                // the job's engine asks (the queue's, the first one this process made)
                job.Host.DM2FGZFkrf += prompt;
                try
                {
                    job.Start();
                    WaitFor(() => { lock (asked) return asked.Contains(Path.Combine(job.FolderPath, "set.rar")); });
                    WaitFor(() => job.HasFlag(StateFlags.DownloadFlags.Completed) && !job.HasFlag(StateFlags.DownloadFlags.Extracting));
                }
                finally
                {
                    job.Host.DM2FGZFkrf -= prompt;
                }
                Assert.Equal(answer, job.HasFlag(StateFlags.DownloadFlags.Extracted));
                if (answer)
                    Assert.Equal(movie, File.ReadAllBytes(Path.Combine(job.FolderPath, "movie.bin")));
                else
                    Assert.False(File.Exists(Path.Combine(job.FolderPath, "movie.bin")));
            }
            Assert.Equal(2, asked.Count);
        }

        // Feeds a stored RAR into its file in 256 KiB chunks the way the writer appends decoded
        // segments; returns the job whose folder the extractor writes to.
        private Catalog.JobDispatcher Stream(string name, byte[] rar)
        {
            string nzb = Nzb(folder, name, $"\"{name}.rar\" yEnc (1/1)", new List<(string, long)> { ("unused@test", rar.Length) });
            var job = new Catalog.JobDispatcher(nzb, manager, false);
            Directory.CreateDirectory(job.FolderPath);
            Downloads.DownloadItem item = job.Entries[0];
            using (var target = new Storage.Streams.CopyingFileStream(item.GetTargetPath(), FileMode.OpenOrCreate, item))
            {
                for (int offset = 0; offset < rar.Length; offset += 262144)
                {
                    string chunk = Path.Combine(folder, "chunk");
                    File.WriteAllBytes(chunk, new ArraySegment<byte>(rar, offset, Math.Min(262144, rar.Length - offset)).ToArray());
                    target.AppendFile(chunk, true);
                    Assert.False(File.Exists(chunk));
                }
            }
            return job;
        }

        [Fact]
        public void StoredRarEntryAppearsWhileTheArchiveIsWritten()
        {
            var movie = new byte[1600000];
            new Random(14).NextBytes(movie);
            Catalog.JobDispatcher job = Stream("stream", ArchiveTests.StoredRar(0, ("movie.bin", movie, 0)));
            // copying starts once 1 MiB is in and follows the chunks from there
            byte[] got = File.ReadAllBytes(Path.Combine(job.FolderPath, "movie.bin"));
            Assert.True(got.Length >= 262144);
            Assert.Equal(new ArraySegment<byte>(movie, 0, got.Length), new ArraySegment<byte>(got));

            job = Stream("locked", ArchiveTests.StoredRar(0, ("movie.bin", movie, 0x0004)));
            Assert.True(job.Encrypted);
            Assert.False(File.Exists(Path.Combine(job.FolderPath, "movie.bin")));

            job = Stream("escape", ArchiveTests.StoredRar(0, ("..\\..\\escape.bin", movie, 0)));
            Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(job.FolderPath)), "escape.bin")));
        }

        [Fact]
        public void SegmentQueueHandsOutInOrderRequeuesFirstAndRotatesToARequestedSegment()
        {
            var ids = new List<(string, long)>();
            for (int i = 0; i < 5; i++) ids.Add(($"q{i}-{Guid.NewGuid():N}@test", 1000L));
            var job = new Catalog.JobDispatcher(Nzb(folder, "queue", "\"q.bin\" yEnc (1/5)", ids), manager, false);
            var mode = Catalog.JobDispatcher.SelectionMode.Sequential;

            Spans.Dependency first = job.TakeNext(mode);
            Assert.Equal(0, first.GetIndex());
            Assert.True(first.IsTaken);
            // a segment given back is handed out again before the others
            job.AssignToGroup(first, mode, false);
            Assert.Same(first, job.TakeNext(mode));
            // pending 1,2,3,4: asking for 3 (a seek while playing) rotates the order to 3,4,1,2
            Assert.True(job.TryMoveToFront(job.Segments[3]));
            var order = new List<int>();
            Spans.Dependency next;
            while ((next = job.TakeNext(mode)) != null) order.Add(next.GetIndex());
            Assert.Equal(new[] { 3, 4, 1, 2 }, order);
            Assert.True(job.IsExhausted(mode));
            Assert.False(job.TryMoveToFront(job.Segments[1]));
        }

        [Fact]
        public void RotatingToASegmentKeepsAGivenBackSegmentAndAllAfterIt()
        {
            var ids = new List<(string, long)>();
            for (int i = 0; i < 5; i++) ids.Add(($"r{i}-{Guid.NewGuid():N}@test", 1000L));
            var job = new Catalog.JobDispatcher(Nzb(folder, "rotate", "\"r.bin\" yEnc (1/5)", ids), manager, false);
            var mode = Catalog.JobDispatcher.SelectionMode.Sequential;

            // 0 is given back and waits to be retried when a seek asks for 3
            job.AssignToGroup(job.TakeNext(mode), mode, false);
            Assert.True(job.TryMoveToFront(job.Segments[3]));
            var order = new List<int>();
            Spans.Dependency next;
            while ((next = job.TakeNext(mode)) != null) order.Add(next.GetIndex());
            Assert.Equal(new[] { 3, 4, 0, 1, 2 }, order);
        }

        [Fact]
        public void SortingByAStringPropertyPutsANullValueFirst()
        {
            var comparer = new PropertyComparers.PropertyComparer<Tuple<string>>("Item1");
            Assert.True(comparer.Compare(Tuple.Create((string)null), Tuple.Create("a")) < 0);
            Assert.True(comparer.Compare(Tuple.Create("a"), Tuple.Create((string)null)) > 0);
        }
    }
}
