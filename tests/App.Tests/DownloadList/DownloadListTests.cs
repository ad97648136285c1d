using System;
using System.IO;
using System.Text;
using System.Threading;
using App.Tasks.Views;
using DAb3Dn2hcm5MCTRVQd5;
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
        private string Nzb()
        {
            var xml = new StringBuilder();
            xml.Append($"<{R.GetString2(49026)}>");
            xml.Append($"<{R.GetString2(53222)} {R.GetString2(53234)}=\"&quot;show.bin&quot; yEnc (1/4)\">");
            xml.Append($"<{R.GetString2(45030)}>alt.binaries.test</{R.GetString2(45030)}>");
            for (int i = 0; i < 4; i++)
                xml.Append($"<{R.GetString2(53300)} {R.GetString2(49988)}=\"1000\" {R.GetString2(53318)}=\"{i + 1}\">part{i}@test</{R.GetString2(53300)}>");
            xml.Append($"</{R.GetString2(53222)}></{R.GetString2(49026)}>");
            string path = Path.Combine(folder, "show.nzb");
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
                var manager = new iQG9pofbpy7EXVqrDEX.DownloadManager2(System.Globalization.CultureInfo.InvariantCulture, new App.Tests.Download.TestQueueView(), folder);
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
    }
}
