/*
 * Queues download items for a single background worker thread, keeps shared counters in step, and
 * runs PAR2 repair sessions through Par2Worker after downloading stops. StartSession and
 * RecoverItems each hold the Sessions lock while they wait for the Primary and Secondary
 * selections to be exhausted. They then register a worker in Sessions and poll until that table is
 * empty again. A worker's Completed event leads to FinishTransfer, which removes the session entry
 * and decrements PendingWorkers. Only the call that brings PendingWorkers to zero or below merges
 * split parts, resumes items or marks the job finished. Queue and counter changes in the public
 * methods happen under SyncLock.
 */
using System;
using System.IO;
using System.Threading;
using Downloads;
using Par2Recovery;
using Resources;
using ThreadExtensions;
using UnrarWrapper;

namespace Catalog
{
    public partial class JobDispatcher : IDisposable
    {
        #region Public methods

        /// <summary>
        /// Records one finished request: clears the cancel flag, moves the shared counters by one
        /// each, and closes the dispatcher once the Secondary selection is exhausted.
        /// </summary>
        public void ProcessRequest(Spans.Dependency a)
        {
            lock (SyncLock)
            {
                a.cancel = false;

                System.Threading.Interlocked.Decrement(ref ActiveCount);
                System.Threading.Interlocked.Increment(ref CompletedBytes);
                System.Threading.Interlocked.Add(ref Counters.Value, 1L);
                Throttle.Add(1);

                if (IsExhausted(SelectionMode.Secondary))
                    Close();
            }
        }

        /// <summary>
        /// Puts the job at the head of QueuedItems and starts a worker thread if none is alive, all
        /// under SyncLock so two callers cannot both start one.
        /// </summary>
        public void EnqueueFirst(Spans.Dependency args)
        {
            lock (SyncLock)
            {
                QueuedItems.Insert(0, args.job);//The newly queued job should play first.
                if (mainThread == null || !mainThread.IsAlive)
                    StartWorker();
            }
        }

        /// <summary>
        /// Appends to the tail of the queue, unlike EnqueueFirst, and starts a worker if the
        /// previous one has ended.
        /// </summary>
        public void Enqueue(DownloadItem item)
        {
            lock (SyncLock)
            {
                QueuedItems.Add(item);
                if (mainThread == null || !mainThread.IsAlive)
                    StartWorker();
            }
        }

        /// <summary>
        /// Moves the item from the queued list to the active list under the lock. CanAdvance and
        /// NotifyChanged run after the lock is released.
        /// </summary>
        public void MarkActive(DownloadItem item)
        {
            lock (SyncLock)
            {
                QueuedItems.Remove(item);
                ActiveItems.Add(item);
            }
            CanAdvance(ChainPhase.Initial);
            NotifyChanged();
        }
        #endregion

        /// <summary>
        /// Runs Host.ProcessQueue with this dispatcher as its argument. The thread is a background
        /// thread, so it does not keep the process alive, and it formats with the culture from
        /// EngineSettings.
        /// </summary>
        private void StartWorker()
        {
            mainThread = new Thread(new ParameterizedThreadStart(Host.ProcessQueue));
            ThreadNameExtensions.SetName(mainThread, Resources2.ResourceStrings.GetString2(54008) + Name);
            mainThread.IsBackground = true;
            mainThread.CurrentCulture = EngineSettings.MatchPatterns.Culture;
            mainThread.Start(this);
        }

        /// <summary>
        /// Writes a hidden empty entry, waits half a second, and then writes the message as an
        /// error. The pause happens on the thread that raised the event.
        /// </summary>
        private void OnFailure(string message)
        {
            WriteLog("", BalloonIcon.IconKind.Hidden);
            Thread.Sleep(500);
            WriteLog(message, BalloonIcon.IconKind.Error);
        }

        private void OnTrace(string message)
        {
            WriteLog(message, BalloonIcon.IconKind.Hidden);
        }

        private void OnMessage(string message)
        {
            WriteLog(message, BalloonIcon.IconKind.Info);
        }

        private void OnRecoveryCompleted(RepairJob job)
        {
            ProcessItem(job);
        }

        /// <summary>
        /// Waits for earlier sessions to drain, for both selections to be exhausted and for
        /// Extracting to clear, then runs one repair on path while holding the Sessions lock.
        /// </summary>
        private void StartSession(string path)
        {
            lock (Sessions.SyncRoot)
            {
                while (Sessions.Count > 0)
                {
                    Thread.Sleep(500);
                }
                AddFlags(StateFlags.DownloadFlags.Repairing);

                while (!IsExhausted(SelectionMode.Primary) || !IsExhausted(SelectionMode.Secondary))
                {
                    Thread.Sleep(1000);
                }
                while (HasFlag(StateFlags.DownloadFlags.Extracting))
                {
                    Thread.Sleep(500);
                }

                // A missing file still decrements PendingWorkers, so the count that FinishTransfer
                // checks stays balanced with the workers that were counted in.
                if (!File.Exists(path))
                {
                    RemoveFlags(StateFlags.DownloadFlags.Repairing);
                    System.Threading.Interlocked.Decrement(ref PendingWorkers);
                    return;
                }
                AddFlags(StateFlags.DownloadFlags.Repairing);

                Par2Runner.Par2Worker worker = new Par2Runner.Par2Worker(Host.GetToolPath());
                worker.Completed += OnCompleted;
                worker.InfoMessage += OnMessage;
                worker.StatusMessage += OnFailure;
                worker.ProgressMessage += OnTrace;
                worker.Repair(path);

                // The session is stored under GetJobId, and FinishTransfer removes it by
                // DisplayName. The wait below ends only once that removal empties the table.
                Sessions.Add(worker.GetJobId(), worker);
                while (Sessions.Count > 0)
                {
                    Thread.Sleep(500);
                }
            }
        }

        private void OnCompleted(RepairJob job)
        {
            FinishTransfer(job);
        }

        /// <summary>
        /// Joins numbered part files into one file per match of the resource search pattern. The
        /// target name is the matched name minus its last four characters.
        /// </summary>
        private void MergeParts()
        {
            try
            {
                int BufferSize = 512 * 1024;
                string[] files = Directory.GetFiles(FolderPath, Resources2.ResourceStrings.GetString2(54050));

                foreach (string file in files)
                {
                    int offset = 0;
                    string destination = file.Substring(0, file.Length - 4);

                    WriteLog(string.Format(Resources2.ResourceStrings.GetString2(54064), System.IO.Path.GetFileName(destination)), BalloonIcon.IconKind.Info);
                    long write_offset = 0;
                    while (true)
                    {
                        // Numbering starts at 1 because offset is incremented before the first
                        // format. The loop stops at the first number whose file does not exist.
                        offset++;
                        string source = string.Format(Resources2.ResourceStrings.GetString2(54120), destination, offset);
                        if (!System.IO.File.Exists(source)) break;

                        //Open both input and output files with a large buffer
                        using (FileStream input = new FileStream(source, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Write | FileShare.Delete, BufferSize))
                        {
                            using (FileStream output = new FileStream(destination, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read | FileShare.Write | FileShare.Delete, BufferSize))
                            {
                                // write_offset carries across parts, so each part lands right
                                // after the previous one. For example, parts of 700 KB and 300 KB
                                // are written at 0 and at 700 KB, ending at 1000 KB.
                                // FileMode.OpenOrCreate does not truncate the target.
                                output.Seek(write_offset, SeekOrigin.Begin);

                                int bytesRead;
                                byte[] Buffer = new byte[BufferSize];
                                while ((bytesRead = input.Read(Buffer, 0, BufferSize)) > 0)
                                {
                                    output.Write(Buffer, 0, bytesRead);
                                    write_offset += bytesRead;
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The error is logged here and then rethrown so that FinishTransfer can mark the
                // repair as failed.
                WriteLog(ex.Message, BalloonIcon.IconKind.Error);
                throw;
            }
        }

        /// <summary>
        /// Handles one repair worker's completion: it logs the result and removes the session. It
        /// then acts only if it was the last pending worker.
        /// </summary>
        internal void FinishTransfer(RepairJob job)
        {
            bool resumed = false;

            if (job != null)
                Sessions.Remove(job.DisplayName);

            if (job.IsDone)
                WriteLog(string.Format(Resources2.ResourceStrings.GetString2(54146), LocalizedStrings.DefaultResourceString19(), job.ErrorMessage), BalloonIcon.IconKind.Info);
            else
                WriteLog(string.Format(Resources2.ResourceStrings.GetString2(54146), LocalizedStrings.FailureText(), job.ErrorMessage), BalloonIcon.IconKind.Error);

            // With two workers, the first call brings the count to 1 and returns, and the second
            // brings it to 0 and goes on to merge and resume.
            System.Threading.Interlocked.Decrement(ref PendingWorkers);
            if (PendingWorkers > 0)
                return;

            RemoveFlags(StateFlags.DownloadFlags.Repairing);
            if (!job.IsDone)
            {
                AddFlags(StateFlags.DownloadFlags.RepairFailed);
                SetFinished(true);
                return;
            }

            try
            {
                MergeParts();
            }
            catch (Exception)
            {
                AddFlags(StateFlags.DownloadFlags.RepairFailed);
                SetFinished(true);
                return;
            }
            resumed = false;

            // Every entry flagged NeedsRepair is marked shared and inactive and then resumed,
            // which counts as a resumption.
            foreach (DownloadItem item in Entries)
            {
                if (!item.NeedsRepair)
                    continue;
                item.isShared = true;
                item.SetIsActive(false);
                resumed = true;
                ResumeItem(item);
            }

            // Unless closing, if WaitingTable has entries, only the first entry whose target path
            // RarArchive.IsArchive accepts is resumed.
            if (!IsClosing && WaitingTable.Count > 0)
            {
                foreach (DownloadItem item in Entries)
                {
                    if (item.GetTargetPath() == null || !RarArchive.IsArchive(item.GetTargetPath()))
                        continue;
                    resumed = true;
                    ResumeItem(item);
                    break;
                }
            }

            // Only when nothing was resumed is the job flagged Completed and finished as a
            // success.
            if (!resumed)
            {
                AddFlags(StateFlags.DownloadFlags.Completed);
                SetFinished(false);
            }
        }

        /// <summary>
        /// Any exception from Channel.Stop is swallowed, so closing never fails here.
        /// </summary>
        private void CloseChannel()
        {
            try
            {
                if (Channel != null)
                    Channel.Stop();
            }
            catch
            {
            }
        }

        /// <summary>
        /// After the selections are exhausted and pending segments are processed, runs a PAR2
        /// repair for each item whose target file exists and is not yet marked isAllowed. The items
        /// are handled one at a time.
        /// </summary>
        internal void RecoverItems()
        {
            lock (Sessions.SyncRoot)
            {
                while (!IsExhausted(SelectionMode.Primary) || !IsExhausted(SelectionMode.Secondary))
                {
                    Thread.Sleep(1000);
                }

                ProcessPendingSegments();

                while (Sessions.Count > 0)
                {
                    Thread.Sleep(500);
                }

                try
                {
                    foreach (DownloadItem item in ItemTable.Values)
                    {
                        if (File.Exists(item.GetTargetPath()) == false || item.isAllowed == true)
                        {
                            continue;
                        }
                        // Setting isAllowed first means that a later call skips this item, even if
                        // its repair below fails.
                        item.isAllowed = true;

                        bool enterApartmentRetry = true;
                        int apartmentRetryCounter = 0;
                        // Tries an exclusive open, with FileShare.None, up to 11 times, one second
                        // apart. The check of 0<11 through 10<11 allows attempts 1 to 11, and the
                        // logged counter is the attempt number. After the last failure the repair
                        // still goes ahead.
                        while (enterApartmentRetry && apartmentRetryCounter++ < 11)
                        {
                            try
                            {
                                FileStream fs = new FileStream(item.GetTargetPath(), FileMode.Open, FileAccess.Read, FileShare.None);
                                fs.Close();
                                enterApartmentRetry = false;//It will exit anyway.
                            }
                            catch (Exception ex)
                            {
                                WriteLog(string.Format(Resources2.ResourceStrings.GetString2(54166), item.GetTargetPath(), ex.Message, apartmentRetryCounter), BalloonIcon.IconKind.None);
                                Thread.Sleep(1000);
                            }
                        }

                        try
                        {
                            AddFlags(StateFlags.DownloadFlags.Verifying);

                            Par2Runner.Par2Worker p = new Par2Runner.Par2Worker(Host.GetToolPath());
                            p.Completed += OnRecoveryCompleted;
                            p.InfoMessage += OnMessage;
                            p.StatusMessage += OnFailure;
                            p.ProgressMessage += OnTrace;

                            p.Repair(item.GetTargetPath());

                            Sessions.Add(p.GetJobId(), p);
                            // Blocks until the repair's session is removed from Sessions, so
                            // repairs never overlap.
                            while (Sessions.Count > 0)
                            {
                                Thread.Sleep(500);
                            }
                        }
                        catch (Exception ex)
                        {
                            // On failure the Verifying flag is cleared and any session entry under
                            // Channel's job id is dropped.
                            WriteLog(String.Format(Resources2.ResourceStrings.GetString2(54244), item.GetTargetPath(), ex.Message), BalloonIcon.IconKind.Error);
                            RemoveFlags(StateFlags.DownloadFlags.Verifying);
                            if (Sessions.Contains(Channel.GetJobId()))
                                Sessions.Remove(Channel.GetJobId());
                        }
                    }
                }
                catch (System.InvalidOperationException)
                {
                }
            }
        }
    }

}//EOF
