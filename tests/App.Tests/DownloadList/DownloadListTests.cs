using System;
using System.IO;
using System.Text;
using System.Threading;
using App.Tasks.Views;
using GridListItems;
using Xunit;
using R = Resources2.ResourceStrings;

namespace App.Tests.DownloadList
{
    public class DownloadListTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "dl-list-" + Guid.NewGuid().ToString("N"));

        public DownloadListTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose() { try { Directory.Delete(folder, true); } catch { } }

        // A one-file NZB of four articles, in the element and attribute names LoadManifest reads
        // (hidden strings, so their placeholders).
        private string Nzb(string name = "show", string fileAttributes = "")
        {
            var xml = new StringBuilder();
            xml.Append($"<{R.GetString2(49026)}>");
            xml.Append($"<{R.GetString2(53222)} {R.GetString2(53234)}=\"&quot;show.bin&quot; yEnc (1/4)\"{fileAttributes}>");
            xml.Append($"<{R.GetString2(45030)}>alt.binaries.test</{R.GetString2(45030)}>");
            for (int i = 0; i < 4; i++)
                xml.Append($"<{R.GetString2(53300)} {R.GetString2(49988)}=\"1000\" {R.GetString2(53318)}=\"{i + 1}\">part{i}@test</{R.GetString2(53300)}>");
            xml.Append($"</{R.GetString2(53222)}></{R.GetString2(49026)}>");
            string path = Path.Combine(folder, name + ".nzb");
            File.WriteAllText(path, xml.ToString());
            return path;
        }

        [Fact]
        public void AddedJobShowsAsRowAndItsProgressAndStateReachTheRow()
        {
            using (var list = new DownloadListControl())
            {
                // the engine the job reports to (its queue's view is the engine tests' empty one:
                // nothing here starts a download)
                var manager = new DownloadEngine.DownloadManager2(System.Globalization.CultureInfo.InvariantCulture, new App.Tests.Download.TestQueueView(), folder);
                var job = new Catalog.JobDispatcher(Nzb(), manager, false);

                // the queue hands a new job to the list
                list.AddNZB(job);
                Assert.Single(list.TableModel.Rows);
                ListItem row = list.TableModel.Rows[0];
                Assert.Same(job, ((FileEntry)row.Tag).Job);
                Assert.Same(row, job.GetSession().GetListItem());
                Assert.Equal(job.Name, row.Cells.GetCell(1).Text);

                // the engine finishes one of the four articles and starts downloading
                job.RemoveFlags(StateFlags.DownloadFlags.Queued);
                job.AddFlags(StateFlags.DownloadFlags.Downloading);
                job.ProcessRequest(job.Segments[0]);
                Interlocked.Add(ref job.Counters.bytesReceived, 1000);

                // the queue reports the new state; the main window's speed interval redraws the rows
                list.UpdateDownloadStatus(job);
                list.ResumeWorkers();

                Assert.Equal(25, row.Cells.GetCell(5).Value);
                Assert.Equal(1000L, job.GetSession().ShownDone);
                Assert.Contains(StateFlags.DownloadFlags.Downloading.ToString(), row.Cells.GetCell(6).Text);
                Assert.True(list.HasActiveDownloads());
            }
        }

        [Fact]
        public void NewJobWithAllItsArticlesIsNotShownDamaged()
        {
            using (var list = new DownloadListControl())
            {
                var manager = new DownloadEngine.DownloadManager2(System.Globalization.CultureInfo.InvariantCulture, new App.Tests.Download.TestQueueView(), folder);
                // a job from the saved queue whose one file is already done, so its byte count starts full
                string done = Path.Combine(folder, "show.bin");
                File.WriteAllText(done, "");
                var job = new Catalog.JobDispatcher(Nzb("show", $" {R.GetString2(45002)}=\"{done}\" {R.GetString2(53280)}=\"true\""), manager, false);
                Assert.Equal(4000L, job.GetByteCount());

                list.AddNZB(job);

                Assert.Equal(FileEntry.DisplayState.Normal, job.GetSession().ShownState);
                Assert.Equal(System.Drawing.Color.Empty, list.TableModel.Rows[0].StateColor);
            }
        }

        [Fact]
        public void JobIgnoringCorruptionIsNotPausedWhenAnArticleGoesMissing()
        {
            var settings = Configuration2.AppSettings.Load();
            bool pauseOnCorruption = settings.DL_PauseOnCorruption;
            settings.DL_PauseOnCorruption = true;
            try
            {
                using (var list = new DownloadListControl())
                {
                    var manager = new DownloadEngine.DownloadManager2(System.Globalization.CultureInfo.InvariantCulture, new App.Tests.Download.TestQueueView(), folder);
                    var job = new Catalog.JobDispatcher(Nzb(), manager, false);
                    job.AddFlags(StateFlags.DownloadFlags.IgnoreCorruption);
                    list.AddNZB(job);

                    // the server lacks one article; the next interval redraws the row
                    job.Segments[0].State = global::EntryState.Missing;
                    list.ResumeWorkers();

                    Assert.Equal(FileEntry.DisplayState.Damaged, job.GetSession().ShownState);
                    Assert.False(job.HasFlag(StateFlags.DownloadFlags.Paused));
                }
            }
            finally
            {
                settings.DL_PauseOnCorruption = pauseOnCorruption;
            }
        }

        [Fact]
        public void NextJobIsTheFirstQueuedRowNotAlreadyDownloading()
        {
            using (var list = new DownloadListControl())
            {
                var manager = new DownloadEngine.DownloadManager2(System.Globalization.CultureInfo.InvariantCulture, new App.Tests.Download.TestQueueView(), folder);
                var running = new Catalog.JobDispatcher(Nzb("a"), manager, false);
                var waiting = new Catalog.JobDispatcher(Nzb("b"), manager, false);
                list.AddNZB(running);
                list.AddNZB(waiting);
                running.AddFlags(StateFlags.DownloadFlags.Downloading);

                Assert.Same(waiting, list.DownloadNext());

                // while the list is busy pausing a job it hands out nothing
                list.IsBusy = true;
                Assert.Null(list.DownloadNext());
            }
        }
    }
}
