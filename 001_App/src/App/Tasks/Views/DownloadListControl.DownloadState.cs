/*
 * Tracks and changes the run state of the downloads listed in the grid: cancelling, pausing,
 * resuming, resetting byte counters and redrawing rows whose work is in progress. Each grid row's
 * Tag holds a FileEntry whose Download is the JobDispatcher acted on, and the scans skip rows with
 * no item, Tag or Download. Pause and resume work by adding or removing the Paused flag and
 * setting a status message, while actual restarts call Resume asynchronously through a delegate.
 * Menu handlers read the selected entries from cellRenderer.Tag, and the timer handler redraws
 * rows under syncLock.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using App.Download.Contracts;
using App.Grid.Controls;
using Catalog;
using JobTracing;
using SharedUiState;
using GridListItems;
using NzbPlayerInterfaces;

namespace App.Tasks.Views
{
    public partial class DownloadListControl : CellGridView, IDownloadQueue
    {
        private void CancelItemDownload(JobDispatcher download)
        {
            // The download is detached from the list first, then its scheduler is aborted with a
            // Cancelled trace value, and only then is the download itself cancelled.
            DetachDownload(download);
            download.scheduler.Abort(TraceSink.Info2.Cancelled);
            download.Cancel();
        }

        private void NotifyDownloadDeleting(JobDispatcher download)
        {
            // Any exception is swallowed, including the cast failing when the top-level control is
            // not an IActionHost, so deletion goes on even if no host is told.
            try
            {
                if (TopLevelControl != null)
                    ((IActionHost) TopLevelControl).NZBDownloadDeleting(download);
            }
            catch (Exception)
            {
            }
        }

        public bool HasActiveDownloads()
        {
            // Returns true on the first download that is Downloading but not Paused; an empty grid
            // or any exception during the scan gives false.
            try
            {
                for (int i = 0; i < itemGrid.Items.Count; i++)
                {
                    if (itemGrid.Items.GetItem(i) == null)
                        continue;
                    if (itemGrid.Items.GetItem(i).Tag == null)
                        continue;
                    JobDispatcher download = ((FileEntry) itemGrid.Items.GetItem(i).Tag).Download;
                    if (download == null)
                        continue;
                    if (download.HasFlag(StateFlags.DownloadFlags.Downloading) == false)
                        continue;
                    if (download.HasFlag(StateFlags.DownloadFlags.Paused))
                        continue;
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        public bool Paused
        {
            get
            {
                // True as soon as any single listed download carries the Paused flag, not only
                // when all of them do.
                try
                {
                    for (int i = 0; i < itemGrid.Items.Count; i++)
                    {
                        if (itemGrid.Items.GetItem(i) == null)
                            continue;
                        if (itemGrid.Items.GetItem(i).Tag == null)
                            continue;
                        JobDispatcher download = ((FileEntry) itemGrid.Items.GetItem(i).Tag).Download;
                        if (download == null)
                            continue;
                        if (download.HasFlag(StateFlags.DownloadFlags.Paused))
                            return true;
                    }
                }
                catch (Exception)
                {
                }
                return false;
            }
        }

        public void ResetByteCounters()
        {
            try
            {
                for (int i = 0; i < itemGrid.Items.Count; i++)
                {
                    if (itemGrid.Items.GetItem(i) == null)
                        continue;
                    if (itemGrid.Items.GetItem(i).Tag == null)
                        continue;
                    JobDispatcher download = ((FileEntry) itemGrid.Items.GetItem(i).Tag).Download;
                    if (download == null)
                        continue;

                    // Each pending raw count is added to its running counter and then set to zero,
                    // so the values are folded into BytesDownloaded and BytesWritten and the raw
                    // fields start again from 0.
                    download.Counters.BytesDownloaded.AddBytes(Interlocked.Read(ref download.Counters._bytesDownloaded));
                    Interlocked.Exchange(ref download.Counters._bytesDownloaded, 0L);
                    download.Counters.BytesWritten.AddBytes(Interlocked.Read(ref download.Counters._bytesWritten));
                    Interlocked.Exchange(ref download.Counters._bytesWritten, 0L);
                    // The row is redrawn with zero for both values after the raw fields have been
                    // cleared.
                    RefreshItemDisplay(download, 0L, 0L);
                }
            }
            catch
            {
                // ignored
            }
        }

        public void ResumePausedItems()
        {
            // Unlike the other scans, this loop has no try/catch, so an exception here reaches the
            // caller.
            for (int l = 0; l < itemGrid.Items.Count; l++)
            {
                if (itemGrid.Items.GetItem(l) == null)
                    continue;
                if (itemGrid.Items.GetItem(l).Tag == null)
                    continue;

                JobDispatcher download = ((FileEntry) itemGrid.Items.GetItem(l).Tag).Download;
                if (download == null)
                    continue;

                if (download.HasFlag(StateFlags.DownloadFlags.Paused) == false)
                    continue;

                // Resume is started only for a paused download that is neither Downloading nor
                // Queued. BeginInvoke runs it without blocking the UI thread, and the Paused flag
                // is cleared in every case below.
                if (!(download.HasFlag(StateFlags.DownloadFlags.Downloading) || download.HasFlag(StateFlags.DownloadFlags.Queued)))
                {
                    var methodInvoker = new MethodInvoker(download.Resume);
                    methodInvoker.BeginInvoke(null, null);
                }

                download.RemoveFlags(StateFlags.DownloadFlags.Paused);

                download.SetStatus(string.Format(Resources.LocalizedStrings.ManagerResourceObject04(), download.Name), BalloonIcon.IconKind.Info);
            }
        }

        public void DisableSpeedLimit()
        {
            // Passes -1 to the shared speed limiter.
            DialogText.SpeedLimiter.SetLimit(-1L);
        }

        private void HandlePauseClick(object sender, EventArgs e)
        {
            // The selected entries are read from cellRenderer.Tag, which must hold a FileEntry
            // array.
            var entries = (FileEntry[]) cellRenderer.Tag;

            for (int i = 0; i < entries.Length; i++)
            {
                // Entries already paused or finished are skipped, so ReportFailure only pauses
                // running work.
                if (entries[i].Download.HasFlag(StateFlags.DownloadFlags.Paused) || entries[i].Download.IsFinished())
                    continue;
                ReportFailure(entries[i].Download);
            }
        }

        private void HandleRowColoring(object sender, EventArgs e)
        {
            var entries = (FileEntry[]) cellRenderer.Tag;

            for (int i = 0; i < entries.Length; i++)
            {
                // A paused or stopped row gets its color reset to the control's BackColor, and
                // UpdateItemStatus then restarts or unpauses it.
                if (entries[i].Download.HasFlag(StateFlags.DownloadFlags.Paused) || entries[i].Download.HasFlag(StateFlags.DownloadFlags.Stopped))
                {
                    GetListItem(entries[i]).RowColor = BackColor;
                    UpdateItemStatus(entries[i].Download);
                }
            }
        }

        public void UpdateItemStatus(JobDispatcher download)
        {
            // A stopped download is resumed asynchronously and the method returns with its flags
            // unchanged. A paused one only has its Paused flag removed and its status message
            // updated.
            if (download.HasFlag(StateFlags.DownloadFlags.Stopped))
            {
                new MethodInvoker(download.Resume).BeginInvoke(null, null);
                return;
            }

            if (download.HasFlag(StateFlags.DownloadFlags.Paused))
            {
                download.RemoveFlags(StateFlags.DownloadFlags.Paused);
                download.SetStatus(string.Format(Resources.LocalizedStrings.ManagerResourceObject04(), download.Name), BalloonIcon.IconKind.Info);
            }
        }

        public void ReportFailure(JobDispatcher download)
        {
            // An already paused download is left alone, so calling this twice sets the flag and
            // status only once.
            if (download.HasFlag(StateFlags.DownloadFlags.Paused))
                return;

            // IsBusy is true only while the Paused flag is added and the status is set, and is
            // cleared again afterwards.
            IsBusy = true;
            download.AddFlags(StateFlags.DownloadFlags.Paused);
            download.SetStatus(string.Format(Resources.LocalizedStrings.GetLocalizedText12(), GetItemName(download)), BalloonIcon.IconKind.Info);
            IsBusy = false;
        }

        private void HandleOpenFileClick(object sender, EventArgs e)
        {
            var entries = (FileEntry[]) cellRenderer.Tag;

            // Acts only when exactly one entry is selected and it has a download with a non-empty
            // folder path.
            if (entries.Length != 1)
                return;
            if (entries[0].Download == null)
                return;
            if (IsEmptyPath(entries[0].Download.FolderPath))
                return;

            try
            {
                Serializer.OpenFolder(entries[0].Download.FolderPath);
            }
            catch (Exception ex)
            {
                // If opening the folder fails, a message box shows a formatted resource string
                // built from the exception message and the folder path.
                MessageBox.Show(string.Format(Resources2.ResourceStrings.GetString2(41116), ex.Message, entries[0].Download.FolderPath),
                    ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void HandleTimerTick(object sender, EventArgs e)
        {
            BeginRedraw(itemGrid);

            // syncLock is held for the whole scan so the row states are read together. Only rows
            // that are Extracting, Verifying or Repairing are redrawn, across all their columns.
            lock (syncLock)
            {
                for (int i = 0; i < itemGrid.Items.Count; i++)
                {
                    if (itemGrid.Items.GetItem(i) == null)
                        continue;
                    if (itemGrid.Items.GetItem(i).Tag == null)
                        continue;
                    var entry = (FileEntry) itemGrid.Items.GetItem(i).Tag;
                    if (entry.Download == null)
                        continue;
                    if (!(entry.Download.HasFlag(StateFlags.DownloadFlags.Extracting) ||
                          entry.Download.HasFlag(StateFlags.DownloadFlags.Verifying) ||
                          entry.Download.HasFlag(StateFlags.DownloadFlags.Repairing)))
                        continue;

                    RedrawRange(itemGrid, entry.GetRow().Index, 0, GetColumnCount(entry.GetRow()), refreshColumns);
                }
            }
        }
    }
}
