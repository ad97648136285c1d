/*
 * Runs the repair-and-reassembly stage of a download job. ProcessItem takes each finished repair
 * job and reports it through cFrpjIwghu. Once activeCount reaches zero, it decides between marking
 * the download failed, reporting missing recovery blocks, or counting pending data and calling
 * Shutdown. Shutdown starts listener and worker threads that run Host methods with this dispatcher
 * as their argument. Register, AddItem and RemoveItem maintain the item tables and queues that
 * DequeueItem drains. Shared state sits behind separate locks: queueLock and completedLock for
 * Entries2, SyncLock for item tables and the stop flag, and lockObject for Shutdown.
 */
namespace Catalog
{
    public partial class JobDispatcher : System.IDisposable
    {
        /// <summary>
        /// Handles one finished repair job, or null, which counts as repaired and is not reported.
        /// Callers that leave activeCount above zero return after storing their job, so only the
        /// caller that sees the count at zero or below runs the aggregate phase that follows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ProcessItem(Par2Recovery.RepairJob job)
        {
            bool repaired;
            int neededBlocks;
            if (job != null)
            {
                Sessions.Remove(job.DisplayName);
                repaired = false;
                // AttemptIndex -1 reports an error and sets repaired. An unverified job gets an
                // info message, and a verified job reports its AttemptIndex together with its
                // message.
                if (job.AttemptIndex == -1)
                {
                    cFrpjIwghu(string.Format((string)DWpIYeivlvf7E32ha4P(), Eio0l2idE8wl9AYlKEo(job.ErrorMessage)), BalloonIcon.IconKind.Error);
                    repaired = true;
                }
                else if (!job.IsVerified)
                {
                    cFrpjIwghu(string.Format(Resources.LocalizedStrings.EepPn249MWC(), Eio0l2idE8wl9AYlKEo(job.ErrorMessage)), BalloonIcon.IconKind.Info);
                }
                else
                {
                    cFrpjIwghu(string.Format(Resources.LocalizedStrings.r2lPnY53yDx(), job.AttemptIndex, job.ErrorMessage), BalloonIcon.IconKind.Info);
                }
            }
            else
            {
                repaired = true;
            }

            // The decrement and the count check happen together under queueLock. completedLock is
            // nested inside it, so the job is already in Entries2 before any zero check can see
            // it.
            lock (queueLock)
            {
                System.Threading.Interlocked.Decrement(ref activeCount);
                if (job != null)
                {
                    lock (completedLock)
                    {
                        Entries2.Add(job);
                    }
                }
                if (activeCount > 0)
                {
                    return;
                }
            }

            // No repair job is active past this point, so the Repairing flag is cleared before the
            // collected jobs are examined.
            RemoveFlags(StateFlags.DownloadFlags.Repairing);
            neededBlocks = 0;
            bool hasSeveralJobs;
            bool hasDeferred;
            bool retry;
            lock (completedLock)
            {
                hasSeveralJobs = Entries2.Count > 1;
                hasDeferred = deferredIds.Count > 0;
                foreach (Par2Recovery.RepairJob entry in Entries2)
                {
                    // repaired ends up true if the current call set it or if any collected job is
                    // verified.
                    repaired = repaired || entry.IsVerified;
                }
                // retry is false when not connected, with no deferred ids and at most one job;
                // otherwise it copies repaired. Example: isConnected false, deferredIds empty, one
                // verified entry gives false.
                retry = !isConnected && !hasDeferred && !hasSeveralJobs ? false : repaired;

                // Drops unverified jobs. The index steps back after RemoveAt, so the element
                // shifted into slot x is not skipped.
                for (int x = 0; x < Entries2.Count; x++)
                {
                    if (!Entries2[x].IsVerified)
                    {
                        Entries2.RemoveAt(x);
                        x--;
                    }
                }

                // Verified jobs with AttemptIndex 0 that still need repair leave the list. Those
                // not yet IsSilent bump PendingWorkers and start a session with their
                // ErrorMessage; IsSilent keeps a job from starting a second session.
                for (int y = 0; y < Entries2.Count; y++)
                {
                    if (Entries2[y].AttemptIndex == 0 && Entries2[y].IsRepairNeeded)
                    {
                        if (!Entries2[y].IsSilent)
                        {
                            System.Threading.Interlocked.Increment(ref PendingWorkers);
                            Entries2[y].IsSilent = true;
                            StartSession(Entries2[y].ErrorMessage);
                        }
                        Entries2.RemoveAt(y);
                        y--;
                    }
                }

                // neededBlocks is the sum of the remaining AttemptIndex values; entries with 3 and
                // 5 give 8.
                foreach (Par2Recovery.RepairJob entry in Entries2)
                {
                    neededBlocks = neededBlocks + entry.AttemptIndex;
                }

                // With nothing left, no pending workers and no active jobs, the download is marked
                // Failed. An empty list with workers still pending returns without failing.
                if (Entries2.Count == 0 && PendingWorkers == 0 && activeCount == 0)
                {
                    AddFlags(StateFlags.DownloadFlags.Failed);
                    DV5p8k40bi(false);
                    return;
                }
                if (Entries2.Count == 0)
                {
                    return;
                }
            }

            // availableBlocks sums ParseResumeCount over completed segments that pass
            // AhTkYjib2IGHJvSvULS.
            int availableBlocks = 0;
            foreach (Downloads.DownloadItem item in completedSegments)
            {
                if (AhTkYjib2IGHJvSvULS(item))
                {
                    availableBlocks += item.ParseResumeCount();
                }
            }

            // Example: need 8, have 5 gives an error naming 8 and 5 plus the Incomplete and
            // MissingBlocks flags. DV5p8k40bi(true) is called only if no workers are pending.
            if (availableBlocks < neededBlocks)
            {
                cFrpjIwghu(string.Format(Resources.LocalizedStrings.ManagerResourceString14(), Name, neededBlocks, availableBlocks), BalloonIcon.IconKind.Error);
                AddFlags(StateFlags.DownloadFlags.Incomplete);
                AddFlags(StateFlags.DownloadFlags.MissingBlocks);
                if (PendingWorkers == 0)
                {
                    DV5p8k40bi(true);
                }
                return;
            }

            // When a stop was already requested, the job is marked verified and closed without
            // counting.
            if (StopRequested)
            {
                IsVerified = true;
                Close();
                return;
            }

            // Zeroing the limit makes CountPending scan every archive without stopping early.
            if (retry)
            {
                neededBlocks = 0;
            }
            long pending = CountPending(neededBlocks);
            if (hasDeferred)
            {
                cFrpjIwghu(string.Format(Resources2.ResourceStrings.GetString2(54298), deferredIds.Count), BalloonIcon.IconKind.Info);
            }
            else if (hasSeveralJobs)
            {
                cFrpjIwghu(string.Format(Resources2.ResourceStrings.GetString2(54486)), BalloonIcon.IconKind.Info);
            }

            // The message is chosen by the sign of pending and is shown only when blocks were
            // needed.
            if (neededBlocks > 0)
            {
                if (pending <= 0L)
                {
                    cFrpjIwghu(string.Format(Resources2.ResourceStrings.GetString2(54704), pending, Name), BalloonIcon.IconKind.Info);
                }
                else
                {
                    cFrpjIwghu(string.Format(Resources2.ResourceStrings.GetString2(54624), pending, Name), BalloonIcon.IconKind.Info);
                }
            }

            // PendingWorkers grows by the remaining entry count before Shutdown(false, true),
            // which starts threads and leaves the active state unchanged.
            AddFlags(StateFlags.DownloadFlags.Verified);
            IsVerified = true;
            System.Threading.Interlocked.Add(ref PendingWorkers, Entries2.Count);
            Shutdown(false, true);
        }

        /// <summary>
        /// Backed by isSuspended. Only this class can set it, and CountPending does so after its
        /// first full run.
        /// </summary>
        public bool StopRequested
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return isSuspended; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set { isSuspended = value; }
        }

        /// <summary>
        /// Under SyncLock, returns 0 if StopRequested is already set. Otherwise it sums
        /// DlvLuGisXyEwCa32RLi over archive items and hands each of their segments to AddSegment.
        /// It then sets StopRequested, so any later call returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal long CountPending(long limit)
        {
            long total = 0L;
            lock (SyncLock)
            {
                if (StopRequested)
                {
                    return 0L;
                }
                foreach (Downloads.DownloadItem item in completedSegments)
                {
                    if (item.IsArchiveFile())
                    {
                        total += DlvLuGisXyEwCa32RLi(item);
                        foreach (Spans.Dependency segment in item.GetSegments())
                        {
                            AddSegment(segment);
                        }
                        // With a positive limit, scanning stops once total exceeds it. With limit
                        // 8, a running total of 9 breaks the loop, and later archives get no
                        // AddSegment call.
                        if (limit > 0L && total >= limit + 1L)
                        {
                            break;
                        }
                    }
                }
                StopRequested = true;
                return total;
            }
        }

        /// <summary>
        /// Creates O2Rqk190OM background threads, each running Host.TQZqmuNolw with this
        /// dispatcher. Every call replaces the listenerThreads array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void StartListeners()
        {
            listenerThreads = new System.Threading.Thread[EngineSettings.MatchPatterns.O2Rqk190OM];
            for (int index = 0; index < EngineSettings.MatchPatterns.O2Rqk190OM; index++)
            {
                listenerThreads[index] = new System.Threading.Thread(Host.TQZqmuNolw);
                ThreadExtensions.ThreadNameExtensions.SetName(listenerThreads[index], string.Format(Resources2.ResourceStrings.GetString2(54784), index, Name));
                listenerThreads[index].IsBackground = true;
                listenerThreads[index].Priority = EngineSettings.MatchPatterns.FooqFMPldq;
                // Written before each Start, so after the loop priorityLevel holds the last index,
                // O2Rqk190OM - 1.
                priorityLevel = index;
                listenerThreads[index].Start(this);
            }
        }

        /// <summary>
        /// Takes the first entry of the list from c1WEtvimwvdmREWn4lV and turns it into a count via
        /// hJU6jcixc1Q4CL89sKT. Indexing an empty list throws ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void StartDefaultWorkers()
        {
            StartWorkers(hJU6jcixc1Q4CL89sKT(((System.Collections.Generic.List<NewsServers.ConfigEntry>)c1WEtvimwvdmREWn4lV())[0]));
        }

        /// <summary>
        /// A count below 1 throws ArgumentException. Otherwise it starts count background threads
        /// on Host.ayLqdCIaB5, each named with its index and Name; no references to them are kept.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void StartWorkers(int count)
        {
            if (count < 1)
                throw new System.ArgumentException(Resources2.ResourceStrings.GetString2(54834), Resources2.ResourceStrings.GetString2(54886));
            for (int index = 0; index < count; index++)
            {
                System.Threading.Thread worker = new System.Threading.Thread(Host.ayLqdCIaB5);
                ThreadExtensions.ThreadNameExtensions.SetName(worker, string.Format(Resources2.ResourceStrings.GetString2(54910), index, Name));
                worker.IsBackground = true;
                worker.Priority = EngineSettings.MatchPatterns.evOqqx3tIH;
                worker.Start(this);
            }
        }

        /// <summary>
        /// Under lockObject, optionally reapplies isEnabled, then starts listeners and default
        /// workers. Active is cleared unless keepActive is set, and IsShutdown is then marked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Shutdown(bool applyEnabled, bool keepActive)
        {
            lock (lockObject)
            {
                if (applyEnabled)
                {
                    ApplyEnabled(isEnabled);
                }
                StartListeners();
                StartDefaultWorkers();
                if (!keepActive)
                {
                    SetActive(false);
                }
                IsShutdown = true;
            }
        }

        /// <summary>
        /// Only ChainPhase.First is served. It removes and returns the head of QueuedItems, or null
        /// when the queue is empty; other phases throw.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Downloads.DownloadItem DequeueItem(JobDispatcher.ChainPhase phase)
        {
            lock (SyncLock)
            {
                if (phase == ChainPhase.First)
                {
                    Downloads.DownloadItem item = null;
                    if (QueuedItems.Count > 0)
                    {
                        item = QueuedItems[0];
                        QueuedItems.RemoveAt(0);
                    }
                    return item;
                }
                throw new System.ArgumentOutOfRangeException("phase");
            }
        }

        /// <summary>
        /// Keyed on the target path. A new path raises activeCount, enters ItemTable and, when
        /// non-empty, merges records from ExportReader.NNnKCchdfA into c0dlDqCTOG, where the first
        /// record per key wins. Read failures are swallowed. A duplicate path only produces a
        /// warning and leaves activeCount unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Register(Downloads.DownloadItem item)
        {
            lock (SyncLock)
            {
                if (!ItemTable.ContainsKey(item.GetTargetPath()))
                {
                    System.Threading.Interlocked.Increment(ref activeCount);
                    ItemTable.Add(item.GetTargetPath(), item);
                    if (!string.IsNullOrEmpty(item.GetTargetPath()))
                    {
                        try
                        {
                            System.Collections.Generic.Dictionary<string, Par2FileRecords.DownloadRecord> records = Par2PacketReading.ExportReader.NNnKCchdfA(item.GetTargetPath());
                            foreach (System.Collections.Generic.KeyValuePair<string, Par2FileRecords.DownloadRecord> record in records)
                            {
                                if (!c0dlDqCTOG.ContainsKey(record.Key))
                                {
                                    c0dlDqCTOG.Add(record.Key, record.Value);
                                }
                            }
                        }
                        catch (System.Exception)
                        {
                        }
                    }
                    // Set only when a new path is registered.
                    AllowEmpty = true;
                }
                else
                {
                    cFrpjIwghu(string.Format(Resources2.ResourceStrings.GetString2(54964), Name, item.GetFileName()), BalloonIcon.IconKind.Warning);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddItem(Downloads.DownloadItem item)
        {
            scheduler.f0iIOToFrB(JobTracing.TraceSink.Info2.Settings, item.GetTargetPath());
            // The key is the ihqPY1iIWDJ02Z7npqI result with a resource regex pattern removed,
            // case-insensitively, then trimmed and lowercased.
            string key = System.Text.RegularExpressions.Regex.Replace((string)ihqPY1iIWDJ02Z7npqI(item), Resources2.ResourceStrings.GetString2(50478), "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            key = key.Trim().ToLowerInvariant();

            lock (WaitingTable.SyncRoot)
            {
                // WaitingTable is keyed by the lowercased target path; a duplicate warns only when
                // not multipart.
                if (WaitingTable.ContainsKey(item.GetTargetPath().ToLowerInvariant()))
                {
                    if (!isMultipart)
                    {
                        cFrpjIwghu(string.Format(Resources.LocalizedStrings.GetLocalizedText27(), Name, ajOUYuiYuOoJi6EdPUe(item)), BalloonIcon.IconKind.Warning);
                    }
                }
                else
                {
                    WaitingTable.Add(item.GetTargetPath().ToLowerInvariant(), item);
                }
            }

            lock (O5a2IkitJx.SyncRoot)
            {
                // A new key on an item that is not Completed is recorded and queued. Multipart
                // items are always queued. Otherwise an item is queued only if tQd5e4iZrpFOentmpHJ
                // holds, it is still Queued, and either j1xq4XiqtYlNFwPB8DX fails or the key is
                // absent.
                if (!O5a2IkitJx.ContainsKey(key) && item.GetStatus() != Downloads.DownloadItem.DownloadStatus.Completed)
                {
                    O5a2IkitJx.Add(key, item);
                    QueueItem(item);
                }
                else if (isMultipart)
                {
                    QueueItem(item);
                }
                else if (tQd5e4iZrpFOentmpHJ(item) && item.GetStatus() == Downloads.DownloadItem.DownloadStatus.Queued)
                {
                    if (!j1xq4XiqtYlNFwPB8DX(item) || !O5a2IkitJx.ContainsKey(key))
                    {
                        QueueItem(item);
                    }
                }
            }
        }

        /// <summary>
        /// Traces the removal through scheduler, then takes the item out of the queues.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RemoveItem(Downloads.DownloadItem item)
        {
            piCfvAiLFyNCvyL8w4D(scheduler, JobTracing.TraceSink.Info2.Settings, ihqPY1iIWDJ02Z7npqI(item));
            RemoveFromQueues(item);
        }
    }
}
