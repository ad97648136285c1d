/*
 * Keeps a single shared queue of download jobs, each a Catalog.JobDispatcher, and starts them one
 * after another through the manager, persisting unfinished jobs to an XML file in the user data
 * folder. Initialize must run before GetInstance, and Load restores saved jobs by feeding each
 * saved job element back through AddNzbInternal. New jobs, status updates and finished jobs all
 * lead back to ProcessQueue, which asks the queue contract for the next job only while no started
 * job is in progress. The item list is shared by all these paths, and some of them hold syncRoot
 * while reading or changing it. SaveQueue runs after each user-added job and periodically on a
 * low-priority background thread.
 */
using DownloadManager;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using DownloadEngine;
using SharedUiState;

namespace DownloadManager
{
    public partial class DownloadQueue
    {
        /// <summary>
        /// Receives the number of unfinished items, as counted by CountPending, not the total list
        /// size.
        /// </summary>
        public delegate void ItemCountChangedHandler(int count);

        /// <summary>
        /// Single shared instance, created by the first Initialize call under syncRoot.
        /// </summary>
        private static DownloadQueue instance;

        /// <summary>
        /// Guards creation of the instance and is also held while Status, RemoveItem and
        /// HasActiveItems walk the item list.
        /// </summary>
        private static object syncRoot = new object();

        /// <summary>
        /// Serialises ProcessQueue so two callers cannot both pick a next job from the queue
        /// contract at once.
        /// </summary>
        private static object processLock = new object();

        /// <summary>
        /// Static, but assigned only in the private constructor, so it holds the manager passed to
        /// the first Initialize call.
        /// </summary>
        private static DownloadManager2 manager;

        /// <summary>
        /// Every job this queue knows about, including finished, failed and cancelled ones until
        /// they are removed.
        /// </summary>
        private List<Catalog.JobDispatcher> items;

        /// <summary>
        /// Queue contract that decides which job runs next and is told about added jobs and status
        /// changes.
        /// </summary>
        private App.Download.Contracts.IDownloadQueue queue;

        private bool loaded;

        private string dataFolder;

        private Thread saveThread;

        /// <summary>
        /// Keeps the timed save loop and direct SaveQueue callers from writing the temporary and
        /// main files at the same time.
        /// </summary>
        private object saveLock;

        /// <summary>
        /// Backing delegate for ItemCountChanged, changed only by the lock-free accessors below.
        /// </summary>
        private ItemCountChangedHandler itemCountChanged;

        public QueueStatus Status
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object syncObject = syncRoot;
                Monitor.Enter(syncObject);
                try
                {
                    foreach (Catalog.JobDispatcher item in items)
                    {
                        // A job counts as running when it has been started, is not cancelled and
                        // IsActiveState returns false; one such job makes the whole queue Busy,
                        // and an empty list gives Idle.
                        if (item.HasFlag(StateFlags.DownloadFlags.Started) && !item.HasFlag(StateFlags.DownloadFlags.Cancelled) && !item.IsActiveState())
                        {
                            return QueueStatus.Busy;
                        }
                    }
                    return QueueStatus.Idle;
                }
                finally
                {
                    Monitor.Exit(syncObject);
                }
            }
        }

        public event ItemCountChangedHandler ItemCountChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Compare-and-swap loop: the combined delegate is stored only if the field still
                // holds the value it was built from, otherwise the loop rebuilds it from the newer
                // value, so concurrent subscribers are not lost.
                ItemCountChangedHandler current = itemCountChanged;
                while (true)
                {
                    ItemCountChangedHandler previous = current;
                    current = Interlocked.CompareExchange(ref itemCountChanged, (ItemCountChangedHandler)Delegate.Combine(previous, value), previous);
                    if ((object)current != previous)
                    {
                        continue;
                    }
                    break;
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                // Same compare-and-swap retry as add, using Delegate.Remove instead of Combine.
                ItemCountChangedHandler current = itemCountChanged;
                while (true)
                {
                    ItemCountChangedHandler previous = current;
                    current = Interlocked.CompareExchange(ref itemCountChanged, (ItemCountChangedHandler)Delegate.Remove(previous, value), previous);
                    if ((object)current == previous)
                    {
                        break;
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private DownloadQueue(App.Download.Contracts.IDownloadQueue a, DownloadManager2 b)
        {
            queue = a;
            manager = b;
            items = new List<Catalog.JobDispatcher>();
            saveLock = new object();
            // The data folder is read once here, so later saves and loads use the path that was
            // current when the queue was created.
            dataFolder = AppInfo.AppSettings.UserDataPath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartIfQueued(Catalog.JobDispatcher a)
        {
            // Jobs whose Queued flag is not set are left alone, so this is safe to call on a job
            // already running or finished.
            if (a.HasFlag(StateFlags.DownloadFlags.Queued))
            {
                manager.StartDownload(a);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessQueue()
        {
            Catalog.JobDispatcher next = null;
            lock (processLock)
            {
                // Status also takes syncRoot, so the check and the choice of the next job happen
                // together under processLock.
                if (Status == QueueStatus.Busy)
                {
                    return;
                }
                next = (Catalog.JobDispatcher)queue.DownloadNext();
                if (next != null)
                {
                    // Pushes DialogText's SuppressUntil to 15 seconds from now whenever a job is
                    // about to start.
                    DialogText.Instance.SuppressUntil = DateTime.Now.AddSeconds(15.0);
                }
                else if (CountPending() == 0)
                {
                    // The contract hears that processing is complete only when it has nothing to
                    // hand out and no item in the list is unfinished.
                    queue.QueuProcessingComplete();
                }
            }
            // The job is started after processLock is released, so the manager's start work does
            // not hold up other callers.
            if (next != null)
            {
                StartIfQueued(next);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CountPending()
        {
            int num = 0;
            foreach (Catalog.JobDispatcher item in items)
            {
                // An empty list gives 0; every item for which IsFinished returns false adds one.
                if (!item.IsFinished())
                {
                    num++;
                }
            }
            return num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DownloadQueue GetInstance()
        {
            lock (syncRoot)
            {
                if (instance == null)
                {
                    // GetInstance never creates the queue; calling it before Initialize throws.
                    throw new Exception(Resources2.ResourceStrings.GetString2(48878));
                }
            }
            return instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DownloadQueue Initialize(App.Download.Contracts.IDownloadQueue a, DownloadManager2 b)
        {
            lock (syncRoot)
            {
                // Later calls return the existing instance and ignore their arguments.
                if (instance == null)
                {
                    instance = new DownloadQueue(a, b);
                }
            }
            return instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddItem(Catalog.JobDispatcher a)
        {
            // Adds to the list only; unlike AddNzbInternal it does not register the job with the
            // queue contract or start it.
            items.Add(a);
            OnItemCountChanged();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetItemCount()
        {
            return items.Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveItem(Catalog.JobDispatcher a)
        {
            object syncObject = syncRoot;
            Monitor.Enter(syncObject);
            try
            {
                // The count event is raised even when the item was not in the list.
                if (items.Contains(a))
                {
                    items.Remove(a);
                    a.Cleanup();
                    a = null;
                }
                OnItemCountChanged();
            }
            catch (Exception)
            {
            }
            finally
            {
                Monitor.Exit(syncObject);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Catalog.JobDispatcher AddNzb(string a)
        {
            // A user-added job, so the queue is saved right after the job is added.
            return AddNzbInternal(a, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Catalog.JobDispatcher AddNzbInternal(string a, bool b)
        {
            try
            {
                Catalog.JobDispatcher item = new Catalog.JobDispatcher(a, manager, b);
                // A duplicate is reported to the user with a warning balloon and the method
                // returns null without touching the list.
                if (IsDuplicate(item))
                {
                    manager.ShowBalloon(string.Format(Resources.LocalizedStrings.DuplicateNzb(), Path.GetFileName(a)), BalloonIcon.IconKind.Warning);
                    item = null;
                    return null;
                }
                items.Add(item);
                queue.AddNZB(item);
                manager.NotifyItemAdded(item);
                // With nothing running, the normal queue order picks the next job; while busy, a
                // job whose total size is below 3145728 is started directly instead of waiting.
                if (Status == QueueStatus.Idle)
                {
                    ProcessQueue();
                }
                else if (item.GetTotalSize() < 3145728L)
                {
                    StartIfQueued(item);
                }
                if (!b)
                {
                    SaveQueue();
                }
                OnItemCountChanged();
                return item;
            }
            catch (FileFaults.NetworkIOException)
            {
                return null;
            }
            catch (Exception ex)
            {
                manager.ShowBalloon(ex.Message, BalloonIcon.IconKind.Error);
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateItem(Catalog.JobDispatcher a)
        {
            // The contract is updated first so that ProcessQueue, started below, sees the new
            // status when it picks the next job.
            queue.UpdateDownloadStatus(a);
            if (a.IsFinished())
            {
                OnItemCountChanged();
            }
            if (Status == QueueStatus.Idle)
            {
                // ProcessQueue runs on a thread-pool thread through the delegate's BeginInvoke, so
                // the caller reporting the update does not wait for the next job to start.
                new MethodInvoker(ProcessQueue).BeginInvoke(null, null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetItemStates()
        {
            for (int i = 0; i < items.Count; i++)
            {
                Catalog.JobDispatcher item = items[i];
                // Paused jobs are cancelled even when they already carry Failed or Completed;
                // other jobs are cancelled only if none of Cancelled, Failed or Completed is set.
                // For example, Paused plus Completed becomes cancelled, while Completed alone is
                // unchanged.
                if (item.HasFlag(StateFlags.DownloadFlags.Paused) || !(item.HasFlag(StateFlags.DownloadFlags.Cancelled) || item.HasFlag(StateFlags.DownloadFlags.Failed) || item.HasFlag(StateFlags.DownloadFlags.Completed)))
                {
                    item.AddFlags(StateFlags.DownloadFlags.Cancelled);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResumeItems()
        {
            if (Status != QueueStatus.Idle)
            {
                return;
            }
            for (int i = 0; i < items.Count; i++)
            {
                Catalog.JobDispatcher item = items[i];
                // Only the first queued job that is not cancelled, failed or completed is started,
                // asynchronously, and the loop stops there.
                if (item.HasFlag(StateFlags.DownloadFlags.Queued) && !item.HasFlag(StateFlags.DownloadFlags.Cancelled) && !item.HasFlag(StateFlags.DownloadFlags.Failed) && !item.HasFlag(StateFlags.DownloadFlags.Completed))
                {
                    new MethodInvoker(item.Start).BeginInvoke(null, null);
                    return;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartSaveThread()
        {
            // A thread is created at most once; if the configured interval is zero or less it is
            // never started, and because the field is already set it is never retried.
            if (saveThread != null)
            {
                return;
            }
            try
            {
                saveThread = new Thread(SaveLoop);
                saveThread.IsBackground = true;
                saveThread.Priority = ThreadPriority.Lowest;
                ThreadExtensions.ThreadNameExtensions.SetName(saveThread, Resources2.ResourceStrings.GetString2(48950));
                int saveInterval = Configuration2.AppSettings.GetCurrent().DL_QueueSaveInterval;
                if (saveInterval > 0)
                {
                    saveThread.Start(saveInterval);
                }
            }
            catch (Exception)
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveLoop(object a)
        {
            int minutes = (int)a;
            while (true)
            {
                // The interval is in minutes, so with 5 the queue is saved every five minutes; the
                // loop never exits and ends with the process because the thread is a background
                // thread.
                Thread.Sleep(TimeSpan.FromMinutes(minutes));
                SaveQueue();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Load()
        {
            LoadQueue(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadQueue(bool a)
        {
            try
            {
                loaded = true;
                // a picks the file: false reads the main queue file that SaveQueue replaces, true
                // reads the alternate name used for the retry below.
                string path = a ? Path.Combine(dataFolder, Resources2.ResourceStrings.GetString2(48974)) : Path.Combine(dataFolder, Resources2.ResourceStrings.GetString2(49004));
                if (File.Exists(path))
                {
                    XmlTextReader xmlReader = new XmlTextReader(path);
                    try
                    {
                        // Setting XmlResolver to null stops the reader from loading external
                        // resources named in the file.
                        xmlReader.XmlResolver = null;
                        while (xmlReader.Read())
                        {
                            XmlNodeType nodeType = xmlReader.NodeType;
                            if (nodeType == XmlNodeType.Element && xmlReader.IsStartElement() && xmlReader.Name == Resources2.ResourceStrings.GetString2(49026) && xmlReader.HasAttributes)
                            {
                                // Each matching element with attributes is copied out whole into
                                // its own temporary file, written in the reader's encoding, and
                                // loaded as a job in restore mode, so no save is triggered while
                                // loading.
                                string xml = xmlReader.ReadOuterXml();
                                string tempFile = Path.GetTempFileName();
                                File.WriteAllText(tempFile, xml, xmlReader.Encoding);
                                AddNzbInternal(tempFile, true);
                            }
                        }
                    }
                    finally
                    {
                        if (xmlReader != null)
                        {
                            ((IDisposable)xmlReader).Dispose();
                        }
                    }
                }
                StartSaveThread();
                OnItemCountChanged();
            }
            catch (Exception ex)
            {
                // A failure while reading the main file retries once with the alternate file; a
                // failure there is wrapped and thrown to the caller.
                if (a)
                {
                    throw new Exception(Resources2.ResourceStrings.GetString2(49036), ex);
                }
                LoadQueue(true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SaveQueue()
        {
            lock (saveLock)
            {
                try
                {
                    string path = Path.Combine(dataFolder, Resources2.ResourceStrings.GetString2(49094));
                    string text = Path.Combine(dataFolder, Resources2.ResourceStrings.GetString2(49004));
                    // The file at path is a scratch file: any leftover copy is deleted before a
                    // new one is written.
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                    }
                    // An empty list leaves no saved queue behind: the main file is deleted and
                    // nothing is written.
                    if (items.Count == 0)
                    {
                        if (File.Exists(text))
                        {
                            File.Delete(text);
                        }
                        return;
                    }
                    XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
                    xmlWriterSettings.Indent = true;
                    xmlWriterSettings.Encoding = Encoding.UTF8;
                    XmlWriter xmlWriter = XmlWriter.Create(path, xmlWriterSettings);
                    try
                    {
                        xmlWriter.WriteStartDocument();
                        xmlWriter.WriteStartElement(Resources2.ResourceStrings.GetString2(49124));
                        xmlWriter.WriteAttributeString(Resources2.ResourceStrings.GetString2(45102), Resources2.ResourceStrings.GetString2(45124));
                        xmlWriter.WriteAttributeString(Resources2.ResourceStrings.GetString2(45170), Assembly.GetExecutingAssembly().GetName().Version.ToString());
                        xmlWriter.WriteAttributeString(Resources2.ResourceStrings.GetString2(45188), Resources2.ResourceStrings.GetString2(45200));
                        foreach (Catalog.JobDispatcher item in items)
                        {
                            // Failed, cancelled and completed jobs are not saved, so only
                            // unfinished jobs come back on the next load.
                            if (item.HasFlag(StateFlags.DownloadFlags.Failed))
                            {
                                continue;
                            }
                            if (item.HasFlag(StateFlags.DownloadFlags.Cancelled) || item.HasFlag(StateFlags.DownloadFlags.Completed))
                            {
                                continue;
                            }
                            item.WriteXml(xmlWriter);
                        }
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteEndDocument();
                        xmlWriter.Close();
                    }
                    finally
                    {
                        if (xmlWriter != null)
                        {
                            ((IDisposable)xmlWriter).Dispose();
                        }
                    }
                    if (File.Exists(text))
                    {
                        // The new file replaces the main file only after it has been fully
                        // written, and the old main file is kept under the same name plus a
                        // suffix. On the first save there is no main file, so the new file is
                        // moved into place instead.
                        File.Replace(path, text, text + Resources2.ResourceStrings.GetString2(49154), true);
                    }
                    else
                    {
                        File.Move(path, text);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsDuplicate(Catalog.JobDispatcher a)
        {
            try
            {
                foreach (Catalog.JobDispatcher item in items)
                {
                    // Two jobs match when the subjects of their first entries are equal and the
                    // existing job is still live. A job whose Entries lookup throws, for example
                    // an empty list, makes the whole check return false.
                    if (item.Entries[0].Subject == a.Entries[0].Subject && !item.HasFlag(StateFlags.DownloadFlags.Cancelled) && !item.HasFlag(StateFlags.DownloadFlags.Failed) && !item.HasFlag(StateFlags.DownloadFlags.Completed))
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasActiveItems()
        {
            lock (syncRoot)
            {
                foreach (Catalog.JobDispatcher item in items)
                {
                    // Uses the same filter as SaveQueue: true as soon as one job is not failed,
                    // cancelled or completed.
                    if (item.HasFlag(StateFlags.DownloadFlags.Failed))
                    {
                        continue;
                    }
                    if (item.HasFlag(StateFlags.DownloadFlags.Cancelled) || item.HasFlag(StateFlags.DownloadFlags.Completed))
                    {
                        continue;
                    }
                    return true;
                }
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnItemCountChanged()
        {
            if (itemCountChanged != null)
            {
                // Subscribers get the number of unfinished items from CountPending, not the raw
                // list count.
                itemCountChanged(CountPending());
            }
        }
    }
}
