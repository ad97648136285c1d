using System.Globalization;
using App.Monitoring;
using App.Tasks.Views;
using Catalog;
using Downloads;

namespace DownloadEngine
{
    // The engine's side toward the main window: the window builds the engine with its download
    // list, is asked for the download folder and options before each job (which runs the
    // activation check), and hears about messages, files to play and passwords to ask for.
    public partial class DownloadManager2
    {
        public delegate void PlaybackStateHandler(object sender, PlayRequestEventArgs args);

        public delegate void ProgressHandler(object sender, PlayRequestEventArgs args);

        public delegate void ErrorHandler(object sender, FileEventArgs args);

        public delegate void TrackChangedHandler(object sender, StreamRequestEventArgs args);

        public delegate void PositionChangedHandler(object sender, DescriptionEventArgs args);

        public delegate void PlaylistChangedHandler(object sender, PasswordRequestEventArgs args);

        private readonly MainForm host;
        private readonly DownloadListControl list;

        /// <summary>A file can be played while it downloads.</summary>
        public event PlaybackStateHandler LmWFkTe93K;

        /// <summary>An archive needs its password.</summary>
        public event PlaylistChangedHandler DM2FGZFkrf;

        /// <summary>A finished file is ready to play.</summary>
        public event ProgressHandler PlayRequested;

        /// <summary>A message for the status line and balloon.</summary>
        public event ErrorHandler MessageShown;

        /// <summary>A stream is offered to the player.</summary>
        public static event TrackChangedHandler StreamRequested;

        /// <summary>The description of the current item changed.</summary>
        public event PositionChangedHandler DescriptionChanged;

        public DownloadManager2(CultureInfo culture, DownloadListControl list, MainForm host, string startupPath)
            : this(culture, (App.Download.Contracts.IDownloadQueue)list, startupPath)
        {
            this.list = list;
            this.host = host;
        }

        /// <summary>Hands a file being downloaded to the player as a stream.</summary>
        public void OpenStream(string path)
        {
            TrackChangedHandler handler = StreamRequested;
            if (handler != null)
            {
                handler(this, new StreamRequestEventArgs(path, null, null));
            }
        }

        /// <summary>
        /// Asks the window for the job's folder and options; the window runs the activation check
        /// there and throws when it refuses, and then the job does not start.
        /// </summary>
        partial void PrepareJob(JobDispatcher job, ref bool allowed)
        {
            string folder;
            bool alwaysAsk, autoRepair, autoExtract, deletePars, deleteRars, extra1, extra2;
            try
            {
                host.Folders(out folder, out alwaysAsk, out autoRepair, out autoExtract, out deletePars, out deleteRars, out extra1, out extra2);
            }
            catch (System.Exception ex)
            {
                job.ShowMessage(ex.Message, BalloonIcon.IconKind.Error);
                return;
            }
            if (!string.IsNullOrEmpty(folder))
            {
                job.FolderPath = System.IO.Path.Combine(folder, System.IO.Path.GetFileName(job.FolderPath));
            }
            job.autoRepair = autoRepair;
            job.ExtractWhileDownloading = autoExtract;
            allowed = true;
        }

        partial void OnMessage(string text, BalloonIcon.IconKind kind)
        {
            ErrorHandler handler = MessageShown;
            if (handler != null)
            {
                handler(this, new FileEventArgs(text, kind));
            }
        }

        partial void OnFileReady(bool done, string path, long size, DownloadItem item)
        {
            if (done && item.AllSegmentsDone())
            {
                ProgressHandler handler = PlayRequested;
                if (handler != null)
                {
                    handler(this, new PlayRequestEventArgs(path, item, 0L, null));
                }
                return;
            }
            PlaybackStateHandler streaming = LmWFkTe93K;
            if (streaming != null)
            {
                streaming(this, new PlayRequestEventArgs(path, item, 0L, null));
            }
        }

        partial void OnProgress(string path, long done, long total)
        {
            if (list != null)
            {
                list.Invalidate();
            }
        }

        partial void OnItemChanged(DownloadItem item)
        {
            if (list != null)
            {
                list.UpdateDownloadStatus(item.dispatcher);
            }
        }

        partial void OnPasswordRequest(string path, PasswordRequestEventArgs args)
        {
            PlaylistChangedHandler handler = DM2FGZFkrf;
            if (handler != null)
            {
                using (UnrarWrapper.RarArchive archive = new UnrarWrapper.RarArchive())
                {
                    archive.SetArchiveName(path);
                    handler(archive, args);
                }
            }
        }

        partial void OnBytesReceived(int count, TransferCounters.ChunkBuffer counters)
        {
            if (host != null)
            {
                host.ReportBytesTransferred(count, counters);
            }
        }
    }
}
