using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading;
using Base64Codec;
using Catalog;
using DownloadManager;
using Downloads;
using NewsServers;
using Spans;

namespace DownloadEngine
{
    /// <summary>
    /// The download engine: it owns the queue of jobs and runs each job's threads, one
    /// connection worker per configured server connection (ayLqdCIaB5: fetch an article, decode
    /// its yEnc body into a segment file) and the writer (TQZqmuNolw: append the decoded segments
    /// to their files in order). What the window must show or do it hands to the host piece
    /// (DownloadManager2.Host.cs).
    /// </summary>
    public partial class DownloadManager2
    {
        /// <summary>Gate around the repair tool: one par2 run at a time.</summary>
        public static Semaphore Par2Semaphore = new Semaphore(1, 1);

        private readonly string startupPath;
        private CultureInfo culture;
        private ConnectionStatus status;
        private int openConnections;

        internal DownloadManager2(CultureInfo culture, App.Download.Contracts.IDownloadQueue list, string startupPath)
        {
            this.startupPath = startupPath;
            SetCulture(culture);
            DownloadQueue.Initialize(list, this);
        }

        public DownloadQueue GetQueue()
        {
            return DownloadQueue.GetInstance();
        }

        public DownloadQueue trwFPl4x9V()
        {
            return GetQueue();
        }

        public void SetCulture(CultureInfo value)
        {
            culture = value ?? CultureInfo.CurrentCulture;
            EngineSettings.MatchPatterns.Culture = culture;
        }

        public NzbImporter GetImporter()
        {
            return new NzbImporter(this);
        }

        /// <summary>The engine's connections as one: Status tells whether any is open.</summary>
        public DownloadManager2 GetConnection()
        {
            return this;
        }

        public ConnectionStatus Status
        {
            get { return status; }
        }

        /// <summary>Folder the repair tool is found in.</summary>
        public string GetToolPath()
        {
            return startupPath;
        }

        /// <summary>Fetches an NZB from a web address into folder and queues it.</summary>
        public void DownloadTo(string url, string folder)
        {
            string name = Path.GetFileName(new Uri(url).LocalPath);
            if (string.IsNullOrEmpty(name))
            {
                name = Guid.NewGuid().ToString("N");
            }
            string path = Path.Combine(folder, name);
            using (WebClient client = new WebClient())
            {
                client.DownloadFile(url, path);
            }
            GetImporter().Import(path);
        }

        /// <summary>
        /// Starts a queued job once the host has let it (the host asks for the download folder
        /// and options, which runs the activation check). Without the host's answer nothing
        /// starts.
        /// </summary>
        public void StartDownload(JobDispatcher job)
        {
            bool allowed = false;
            PrepareJob(job, ref allowed);
            if (!allowed)
            {
                return;
            }
            job.Start();
        }

        public void NotifyItemAdded(JobDispatcher job)
        {
            OnItemAdded(job);
        }

        public void ShowBalloon(string text, BalloonIcon.IconKind kind)
        {
            OnMessage(text, kind);
        }

        public bool AddMessage(string text, BalloonIcon.IconKind kind)
        {
            OnMessage(text, kind);
            return true;
        }

        /// <summary>A file the extractor pulls out of an archive while it downloads.</summary>
        public bool AddFile(bool done, string message, string path, long size, DownloadItem item)
        {
            OnFileReady(done, path, size, item);
            return true;
        }

        public void UpdateProgress(string path, long done, long total)
        {
            OnProgress(path, done, total);
        }

        public void UpdateItem(bool done, string message, string path, DownloadItem item)
        {
            UpdateItem(done, message, path, item.GetDownloadedBytes(), item);
        }

        /// <summary>
        /// A file is complete (or far enough along to be played): a par2 index is registered
        /// with its job for the repair pass; the player is told about the rest.
        /// </summary>
        public void UpdateItem(bool done, string message, string path, long size, DownloadItem item)
        {
            if (done && item.AllSegmentsDone())
            {
                item.SetStatus(DownloadItem.DownloadStatus.Completed);
                if (item.HasTargetExtension())
                {
                    item.dispatcher.Register(item);
                    return;
                }
                if (item.IsFileReady())
                {
                    item.dispatcher.AddItem(item);
                }
            }
            OnFileReady(done, path, size, item);
        }

        public void RefreshItem(DownloadItem item)
        {
            OnItemChanged(item);
        }

        public void Remove(DownloadItem item)
        {
            OnItemChanged(item);
        }

        /// <summary>
        /// The job's after-download thread: archives handed to it are unpacked one by one into
        /// the job's folder, then the job is closed again so it can finish.
        /// </summary>
        public void ProcessQueue(object state)
        {
            JobDispatcher job = (JobDispatcher)state;
            DownloadItem item;
            while ((item = job.DequeueItem(JobDispatcher.ChainPhase.First)) != null)
            {
                job.AddFlags(StateFlags.DownloadFlags.Extracting);
                try
                {
                    bool isMultiVolume, isEncrypted;
                    if (string.IsNullOrEmpty(job.Password) && UnrarWrapper.RarArchive.TryInspect(item.GetTargetPath(), out isMultiVolume, out isEncrypted) && isEncrypted)
                    {
                        // The host asks for the password; without an answer the archive is left.
                        PasswordRequestEventArgs args = new PasswordRequestEventArgs(job);
                        OnPasswordRequest(item.GetTargetPath(), args);
                        if (!args.Continue)
                        {
                            job.RemoveFlags(StateFlags.DownloadFlags.Extracting);
                            continue;
                        }
                        job.ApplyPassword(args.Password);
                    }
                    foreach (string path in UnrarWrapper.RarArchive.ExtractAll(item.GetTargetPath(), job.FolderPath, job.Password))
                    {
                        OnFileReady(true, path, new FileInfo(path).Length, item);
                    }
                    job.AddFlags(StateFlags.DownloadFlags.Extracted);
                }
                catch (Exception ex)
                {
                    job.ShowMessage(ex.Message, BalloonIcon.IconKind.Error);
                }
                job.RemoveFlags(StateFlags.DownloadFlags.Extracting);
            }
            job.Close();
        }

        /// <summary>
        /// One connection worker: opens its connection to server 0 and fetches articles until
        /// the job's queue is empty or the job stops.
        /// </summary>
        public void ayLqdCIaB5(object state)
        {
            JobDispatcher job = (JobDispatcher)state;
            ConfigEntry server = ServerPool.GetServers()[0];
            NntpConnection connection = new NntpConnection(server);
            try
            {
                status = ConnectionStatus.Connecting;
                connection.Connect();
                Interlocked.Increment(ref openConnections);
                status = ConnectionStatus.Connected;
                while (!job.HasFlag(StateFlags.DownloadFlags.Cancelled) && !job.HasFlag(StateFlags.DownloadFlags.Aborted))
                {
                    while (job.HasFlag(StateFlags.DownloadFlags.Paused) && !job.HasFlag(StateFlags.DownloadFlags.Cancelled))
                    {
                        Thread.Sleep(500);
                    }
                    Dependency segment = job.TakeNext(JobDispatcher.SelectionMode.Sequential);
                    if (segment == null)
                    {
                        break;
                    }
                    FetchSegment(connection, server, job, segment);
                }
            }
            catch (Exception ex)
            {
                status = ConnectionStatus.Failed;
                job.ShowMessage(ex.Message, BalloonIcon.IconKind.Error);
            }
            finally
            {
                connection.Quit();
                if (Interlocked.Decrement(ref openConnections) <= 0 && status != ConnectionStatus.Failed)
                {
                    status = ConnectionStatus.Idle;
                }
                job.SegmentAvailable.Set();
            }
        }

        /// <summary>
        /// Fetches one article and decodes it into the segment's file. An article the server
        /// does not have (430) is set aside in the job's deferred list, where the repair pass
        /// counts it as missing; the writer skips it.
        /// </summary>
        internal void FetchSegment(NntpConnection connection, ConfigEntry server, JobDispatcher job, Dependency segment)
        {
            MemoryStream body = new MemoryStream();
            int code = connection.Body(segment.MessageId, body);
            if (code != 222)
            {
                segment.State = EntryState.Missing;
                job.CleanupSegment(ref segment, JobDispatcher.SelectionMode.Deferred);
                job.SegmentAvailable.Set();
                return;
            }
            Interlocked.Add(ref server.DownloadedBytes, body.Length);
            Interlocked.Add(ref job.Counters.bytesReceived, body.Length);
            OnBytesReceived((int)body.Length, job.Counters);
            body.Position = 0L;
            string path = Path.Combine(job.hashValue, segment.GetIndex().ToString(CultureInfo.InvariantCulture));
            YencPartReader reader = new YencPartReader();
            using (FileStream output = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Read))
            {
                reader.Decode(body, output);
            }
            if (!reader.IsValid)
            {
                segment.Item.NeedsRepair = true;
            }
            segment.Start = reader.Begin - 1L;
            segment.End = reader.End;
            segment.FilePath = path;
            segment.Remaining = 0L;
            segment.State = EntryState.Downloaded;
            job.SegmentAvailable.Set();
        }

        /// <summary>
        /// The job's writer: appends the decoded segments to their files in order; a segment set
        /// aside as missing is passed over.
        /// </summary>
        public void TQZqmuNolw(object state)
        {
            JobDispatcher job = (JobDispatcher)state;
            int position = 0;
            while (!job.HasFlag(StateFlags.DownloadFlags.Cancelled) && !job.HasFlag(StateFlags.DownloadFlags.Aborted))
            {
                Dependency segment = null;
                lock (job.SyncLock)
                {
                    if (position < job.Segments.Count)
                    {
                        segment = job.Segments[position];
                    }
                }
                if (segment == null)
                {
                    break;
                }
                if (segment.IsWritten || segment.State == EntryState.Missing)
                {
                    position++;
                    continue;
                }
                if (segment.State == EntryState.Downloaded)
                {
                    segment.Item.CompleteSegment(segment);
                    segment.Item.UpdateState();
                    position++;
                    job.ProcessRequest(segment);
                    continue;
                }
                job.SegmentAvailable.WaitOne(500);
            }
        }

        // What the host piece does with the engine's news; without it they do nothing, and
        // PrepareJob leaves a job unstarted.
        partial void PrepareJob(JobDispatcher job, ref bool allowed);

        partial void OnItemAdded(JobDispatcher job);

        partial void OnMessage(string text, BalloonIcon.IconKind kind);

        partial void OnFileReady(bool done, string path, long size, DownloadItem item);

        partial void OnProgress(string path, long done, long total);

        partial void OnItemChanged(DownloadItem item);

        partial void OnBytesReceived(int count, TransferCounters.ChunkBuffer counters);

        partial void OnPasswordRequest(string path, PasswordRequestEventArgs args);
    }
}
