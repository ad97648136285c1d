/*
 * Serves file contents through a file-system callback filter, backing hidden placeholder files
 * with in-memory cache entries. A lazily built singleton subscribes its handlers to the filter.
 * ConfigureFilter attaches the filter, AddProcessRules registers callback rules for this
 * executable, and StopFilter removes the rules and detaches. CreateCachedCopy records a CacheEntry
 * in a static table keyed by path and creates a placeholder file of the matching size. Open and
 * create callbacks find the entry, keep it reachable through a GCHandle stored in the filter's
 * per-file pointer, and count the open; reads, size queries and close go through that pointer.
 * Deleting the virtual file disposes the entry and frees the handle, and cleanup deletes the
 * placeholder on its own thread and drops its table entry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using CbFlt;
using System.Collections;
using System.Threading;

namespace FileShield
{
    /// <summary>
    /// Singleton whose constructor is private, so GetInstance is the only way to build it.
    /// </summary>
    public sealed class FilterHost
    {
        /// <summary>
        /// Maps each placeholder path to its CacheEntry, and every access takes syncRoot. Keys use
        /// string equality, the Hashtable default, so a path from the filter must match the
        /// registered path character for character to be found.
        /// </summary>
        static Hashtable entries = null;
        /// <summary>
        /// Set once in the static constructor to the id of the running process.
        /// </summary>
        static int processId;

        /// <summary>
        /// The single filter object; it is created in the private constructor and every handler
        /// below is bound to it.
        /// </summary>
        CallbackFilter filter;

        /// <summary>
        /// Volatile so that the unlocked first check in GetInstance sees a fully published object.
        /// </summary>
        private static volatile FilterHost instance;
        /// <summary>
        /// Guards both the creation of the singleton and every access to entries.
        /// </summary>
        private  static object syncRoot;
        /// <summary>
        /// Public flag, cleared by the static constructor and again at the start of each
        /// CreateCachedCopy.
        /// </summary>
        public static volatile bool Stopped = false;
        /// <summary>
        /// When true, GetInstance returns null and CreateCachedCopy throws, although the object
        /// itself stays in place.
        /// </summary>
        bool disabled = false;

        [DllImport("advapi32.dll")]
        static extern int InitiateSystemShutdown(string machine, string message, int timeOut, int forceClosing, int rebootAfterShutdown);
        [DllImport("KERNEL32.DLL", SetLastError = true)]
        static extern bool CloseHandle(IntPtr hObject);

        public bool Disabled
        {
            get { return disabled;  }
            set { disabled = value; }
        }

        /// <summary>
        /// Runs once before the type is first used, so the table, lock object and process id exist
        /// before GetInstance or any static helper runs.
        /// </summary>
        static FilterHost()
        {
            Diagnostics2.Startup2.Log();
            entries = new Hashtable();
            processId = Process.GetCurrentProcess().Id;
            syncRoot = new object();
            Stopped = false;
        }

         /// <summary>
         /// Sets the registration key on the CallbackFilter class before the first filter object is
         /// created, then subscribes the handlers. Nothing is attached here; ConfigureFilter does
         /// that.
         /// </summary>
         FilterHost()
        {
            Diagnostics2.Startup2.Log();
            CallbackFilter.SetRegistrationKey(Resources2.ResourceStrings.GetString2(214876));

            filter = new CallbackFilter();

            filter.OnCanFileBeDeletedC += HandleCanFileBeDeleted;
            filter.OnSetAllocationSizeC += HandleSetAllocationSize;
            filter.OnSetEndOfFileC += HandleSetEndOfFile;
            filter.OnRenameOrMoveFileC += HandleRenameOrMoveFile;
            filter.OnReadFileC += HandleReadFile;
            filter.OnWriteFileC += HandleWriteFile;
            filter.OnEnumerateDirectoryC += HandleEnumerateDirectory;
            {
                filter.OnOpenFileC += HandleOpenFile;
                filter.OnPostOpenFileC += HandlePostOpenFile;
                filter.OnCreateFileC += HandleCreateFile;
                filter.OnPostCreateFileC += HandlePostCreateFile;
                filter.OnCloseFileC += HandleCloseFile;
            }
            {
                filter.OnPostGetFileSizesC += HandlePostGetFileSizes;
            }
            filter.OnFilterDetach += HandleFilterDetach;
            {
                filter.OnPostCanFileBeDeletedC += HandlePostCanFileBeDeleted;
                filter.OnDeleteVirtualFile += HandleDeleteVirtualFile;
            }
        }

        /// <summary>
        /// Double-checked creation: the unlocked test skips the lock once the instance exists, and
        /// the locked test stops two racing threads from each building one. A disabled instance is
        /// still created but reported as null, so callers must check the result for null.
        /// </summary>
        public static FilterHost GetInstance()
        {
            object lockObject;
            if (null == instance)
            {
                Monitor.Enter(lockObject = syncRoot);
                try
                {
                    if (null == instance)
                    {
                        instance = new FilterHost();
                    }
                }
                finally
                {
                    Monitor.Exit(lockObject);
                }
            }

            if (instance.Disabled)
            {
                return null;
            }

            return instance;
        }

        void WriteTrace(string message)
        {
        }

        /// <summary>
        /// Every handler logs through this one method.
        /// </summary>
        void Trace(string message)
        {
            WriteTrace(message);
        }

        static string BuildTempPath(string sourcePath)
        {
            string extension, tempPath;

            // A null or empty path throws here, before any part of the new name is built.
            if (String.IsNullOrEmpty(sourcePath)) { throw new ArgumentNullException(sourcePath); }
            // For C:\d\report.pdf this yields ".pdf"; for a path with no extension it yields an
            // empty string.
            extension = System.IO.Path.GetExtension(sourcePath);
            // The name is a random file name with one string removed, plus the marker and the
            // source extension without its dot. A source path with no extension adds nothing
            // after the marker.
            tempPath = System.IO.Path.Combine(Configuration2.AppSettings.jhfPogXAcbk().DL_TEMP_Folder, System.IO.Path.GetRandomFileName().Replace(Resources2.ResourceStrings.GetString2(61858), "") + Resources2.ResourceStrings.GetString2(215528) + (extension.Length > 0 ? extension.Remove(0, 1) : extension));

            return tempPath;
        }

        /// <summary>
        /// Registers a cache entry for sourcePath and makes sure a placeholder file exists at the
        /// path the filter will see. It throws unless GetInstance has already built an enabled
        /// instance. It returns cachePath, or a fresh name from BuildTempPath when cachePath is
        /// null or empty.
        /// </summary>
        public static string CreateCachedCopy(string sourcePath, string cachePath, Downloads.DownloadItem item)
        {
            string cachedPath;

            Stopped = false;

            if (null == instance || instance.Disabled)
            {
                throw new Exception(Resources2.ResourceStrings.GetString2(215548));
            }

            if (String.IsNullOrEmpty(sourcePath))
            {
                throw new ArgumentNullException(sourcePath);
            }

            if (String.IsNullOrEmpty(cachePath))
            {
                cachedPath = BuildTempPath(sourcePath);
            }
            else
            {
                cachedPath = cachePath;
            }

            {
                FileCache.CacheEntry entry = new FileCache.CacheEntry(sourcePath, cachedPath, item);
                // The entry is in the table before the placeholder exists, so an open that arrives
                // as soon as the file appears can already find it by path. Registering a path a
                // second time replaces the old entry.
                AddEntry(cachedPath, entry);

                // An existing file is reused as it is; only a newly created file is sized and
                // given attributes.
                if (!(File.Exists(cachedPath)))
                {
                    System.IO.FileStream stream = System.IO.File.Create(cachedPath);
                    // The file length is set to the entry's length, for example 1048576 for a 1
                    // MiB entry, so that the on-disk size matches what the entry reports.
                    stream.SetLength(entry.GetLength());
                    stream.Close();

                    // Marks the placeholder hidden and excludes it from content indexing.
                    File.SetAttributes(cachedPath, FileAttributes.Hidden | FileAttributes.NotContentIndexed);
                }
            }

            return cachedPath;
        }

        /// <summary>
        /// Inserts or replaces under the lock, so a second call for the same path overwrites the
        /// first entry instead of throwing, as Hashtable.Add would on a duplicate key.
        /// </summary>
        static  void AddEntry(string path, FileCache.CacheEntry entry)
        {
            object lockObject;
            Monitor.Enter(lockObject = syncRoot);
            try
            {
                if (entries.Contains(path))
                {
                    entries[path] = entry;
                }
                else
                {
                    entries.Add(path, entry);
                }
            }
            finally
            {
                Monitor.Exit(lockObject);
            }
        }

        /// <summary>
        /// Waits until the entry's open count falls to at most 1, checking once a second for as
        /// long as that takes, then removes the path under the lock. The wait happens outside the
        /// lock, so callbacks can still look up entries in the meantime. For an unknown path the
        /// wait is skipped and the removal does nothing.
        /// </summary>
        public static void ReleaseEntry(string path)
        {
            FileCache.CacheEntry entry;

            entry = FindEntry(path);
            if (entry != null)
            {
                while (entry.GetOpenCount() > 1)
                {
                    System.Threading.Thread.Sleep(1000);
                    continue;
                }
            }

            Monitor.Enter(syncRoot);
            {
                try
                {
                    // Any exception from the removal is swallowed, and the finally block still
                    // releases the lock.
                    if (entries.Contains(path))
                    {
                        entries.Remove(path);
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    Monitor.Exit(syncRoot);
                }
            }
        }

        /// <summary>
        /// Returns the entry registered under exactly this path, or null when there is none. The
        /// open and create callbacks use it when the filter pointer holds no handle yet.
        /// </summary>
        internal static FileCache.CacheEntry FindEntry(string path)
        {
            object lockObject;
            Monitor.Enter(lockObject = syncRoot);
            try
            {
                if (entries.Contains(path))
                {
                    return (FileCache.CacheEntry) (entries[path]);
                }

                return null;
            }
            finally
            {
                Monitor.Exit(lockObject);
            }
        }

        /// <summary>
        /// Sets the filter options and attaches the filter. AttachFilter sits in the middle of the
        /// settings, so the first three options are set before the attach and the last three after
        /// it. A filter error is rethrown to the caller.
        /// </summary>
        public void ConfigureFilter()
        {
            try
            {
                filter.ProcessFailedRequests = true;
                filter.ProcessCachedReadWriteCallbacks = false;
                filter.SerializeCallbacks = false;
                filter.AttachFilter(0);
                filter.ReadWriteFileInPreCreatePath = false;
                filter.FlushFilesOnClose = false;
                filter.OwnProcessFiltered = true;
            }
            catch (ECBFltError ecbFLt)
            {
                throw ecbFLt;
            }
        }

        /// <summary>
        /// Pairs this executable's module name with two file masks under folder and registers each
        /// pair as a rule with the same fixed callback flags.
        /// </summary>
        public void AddProcessRules(string folder)
        {
            string moduleName;

            // Only the module's file name is used, not its full path.
            moduleName = Process.GetCurrentProcess().MainModule.ModuleName;

            List<string> folders = new List<string>();
            // Two masks are built from the same pattern, one under folder and one under the folder
            // from GetFullPath. Both are bound to this process's module name.
            folders.Add(System.IO.Path.Combine(folder, String.Format(Resources2.ResourceStrings.GetString2(215632), Resources2.ResourceStrings.GetString2(215528))));
            folders.Add(System.IO.Path.Combine(PathHelpers.FileChecker.GetFullPath(folder), String.Format(Resources2.ResourceStrings.GetString2(215632), Resources2.ResourceStrings.GetString2(215528))));
            string[] masks = folders.ToArray();
            for (int index = 0; index < masks.Length; index++)
            {
                 // Each rule text is the module name, a separator string and one mask, so the two
                 // masks give two rules that differ only in their folder part.
                 filter.AddFilterCallbackRule(moduleName + Resources2.ResourceStrings.GetString2(215646) + masks[index], unchecked((CbFltCallbackFlags)(-2093023232)));
            }
        }

        /// <summary>
        /// Removes every rule first, then detaches only while the filter is still active, so
        /// calling this on a detached filter only clears the rules. Errors are rethrown.
        /// </summary>
        public void StopFilter()
        {
            try
            {
                filter.DeleteAllFilterRules();
                if (filter.Active)
                {
                    filter.DetachFilter();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Only traces, picking the message by whether a handle is attached; newsize and cancel are
        /// left as the filter passed them.
        /// </summary>
        void HandleSetAllocationSize(object sender, string fileName, ref long newsize, ref IntPtr onDiskObjPtr, ref bool cancel)
        {
            if (System.IntPtr.Zero != onDiskObjPtr)
            {
                FileCache.CacheEntry entry = (FileCache.CacheEntry)(GCHandle.FromIntPtr(onDiskObjPtr).Target);
                Trace(String.Format(Resources2.ResourceStrings.GetString2(215652), fileName));
            }
            else
            {
                Trace(String.Format(Resources2.ResourceStrings.GetString2(215722), fileName));
            }
        }

        /// <summary>
        /// Sets cancel on every call, with or without an attached entry, so every end-of-file
        /// change this callback sees is refused; the branch only picks the trace message.
        /// </summary>
        void HandleSetEndOfFile(object sender, string fileName, ref long fileSize, ref IntPtr onDiskObjPtr, ref bool cancel)
        {
            GCHandle handle;

            if (System.IntPtr.Zero != onDiskObjPtr)
            {
                handle = GCHandle.FromIntPtr(onDiskObjPtr);
                FileCache.CacheEntry entry = (FileCache.CacheEntry)(handle.Target);

                Trace(String.Format(Resources2.ResourceStrings.GetString2(215770), fileName, fileSize));
            }
            else
            {
                Trace(String.Format(Resources2.ResourceStrings.GetString2(215848), fileName, fileSize));
            }

            cancel = true;
        }

        /// <summary>
        /// Trace only; the rename goes ahead with the values the filter passed.
        /// </summary>
        void HandleRenameOrMoveFile(object sender, string onDiskFilename1, string onDiskFilename2, ref bool replaceIfExists, ref IntPtr onDiskFileObjPtr, ref bool cancel)
        {
            if (System.IntPtr.Zero != onDiskFileObjPtr)
            {
                GCHandle handle = GCHandle.FromIntPtr(onDiskFileObjPtr);
                FileCache.CacheEntry entry = (FileCache.CacheEntry)(handle.Target);

                Trace(String.Format(Resources2.ResourceStrings.GetString2(215904), onDiskFilename1, onDiskFilename2, replaceIfExists));
            }
            else
            {
                Trace(String.Format(Resources2.ResourceStrings.GetString2(216030), onDiskFilename1, onDiskFilename2, replaceIfExists));
            }
        }

        /// <summary>
        /// Serves a read from the attached entry. With no handle, a null entry or the main form
        /// locked, it returns early and leaves numBytesToRead as passed.
        /// </summary>
        void HandleReadFile(object sender, string fileName, ref long offset, byte[] buffer, ref int numBytesToRead, bool isCachedRead, ref IntPtr onDiskObjPtr, ref bool cancel)
        {
            if (!(System.IntPtr.Zero != onDiskObjPtr))
            {
                Trace(String.Format(Resources2.ResourceStrings.GetString2(216212), fileName, offset, numBytesToRead));
                return;
            }
            {
                int bytesRead = 0;
                GCHandle handle;
                {
                    handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(onDiskObjPtr);
                    FileCache.CacheEntry entry = (FileCache.CacheEntry)(handle.Target);

                    if (entry == null || App.Monitoring.MainForm.IsLocked)
                    {
                        return;
                    }

                    Trace(String.Format(Resources2.ResourceStrings.GetString2(216132), fileName, offset, numBytesToRead));
                    // Extends the filter's timeout, given 30000, before handing the read to the
                    // entry.
                    filter.ResetTimeout(30000);

                    entry.Read(buffer, offset, numBytesToRead, ref bytesRead);
                    // Tells the filter how many bytes the entry actually produced; a 4096-byte
                    // request answered with 1000 bytes reports 1000.
                    numBytesToRead = bytesRead;
                }
            }
        }

        /// <summary>
        /// Forwards the write to the attached entry; with no handle it only traces.
        /// </summary>
        void HandleWriteFile(object sender, string fileName, ref long offset, byte[] buffer, ref int numBytesToWrite, bool isCachedWrite, ref IntPtr onDiskObjPtr, ref bool cancel)
        {
            if (!(System.IntPtr.Zero != onDiskObjPtr))
            {
                Trace(String.Format(Resources2.ResourceStrings.GetString2(216212), fileName, offset, numBytesToWrite));
                return;
            }

            {
                int bytesWritten = 0;
                FileCache.CacheEntry entry = (FileCache.CacheEntry)(System.Runtime.InteropServices.GCHandle.FromIntPtr(onDiskObjPtr).Target);

                Trace(String.Format(Resources2.ResourceStrings.GetString2(216278), fileName, offset, numBytesToWrite));

                entry.Write(buffer, offset, numBytesToWrite, ref bytesWritten);
            }
        }

        /// <summary>
        /// Trace only; lastStatus is logged both as the raw status and converted to a Win32 error
        /// code.
        /// </summary>
        void HandleEnumerateDirectory(
            object sender,
            string directoryName,
            string searchPattern,
            ref DateTime creationTime,
            ref DateTime lastAccessTime,
            ref DateTime lastWriteTime,
            ref Int64 endOfFile,
            ref Int64 allocationSize,
            ref Int64 fileId,
            ref uint fileAttributes,
            int lastStatus,
            ref IntPtr fsContext,
            ref IntPtr onDiskObjPtr,
            ref bool cancel)
        {
            Trace(String.Format(Resources2.ResourceStrings.GetString2(216360), directoryName, searchPattern, lastStatus, CallbackFilter.NtStatusToWin32Error(lastStatus)));
        }

        /// <summary>
        /// Pre-open check for names that contain the marker string also used by BuildTempPath and
        /// AddProcessRules. If such a name has a registered entry and the main form is not locked,
        /// the extension is hidden from the caller and domainVersion is set to 7. Other marker
        /// names pass unchanged.
        /// </summary>
        void HandleOpenFile(
    object sender,
    string fileName,
            ref uint requestedOps,
            ref uint createDispo,
            ref ushort domainVersion,
            ref uint domainSessionId,
            ref ushort fileTagForVersioning,
            ref bool hideExtensionFromCaller,
            ref bool useCallTimedoutInsteadOfBlockingAV)
        {
            if (fileName.Contains(Resources2.ResourceStrings.GetString2(215528)))
            {
                string proc = "";
                filter.GetOriginatorProcessName(out proc);

                if (FindEntry(fileName) != null && !App.Monitoring.MainForm.IsLocked)
                {
                    Trace(String.Format(Resources2.ResourceStrings.GetString2(216486), ((createDispo & 65536u) == 65536u), fileName, createDispo, domainSessionId));
                    hideExtensionFromCaller = true;
                    domainVersion = 7;
                }
            }
            else
            {
                // For other names, bit 16 of createDispo suppresses the trace: 16 or 65552 skip
                // it, while 0 or 65536 log.
                if (!((16u & createDispo) == 16u))
                {
                    Trace(String.Format(Resources2.ResourceStrings.GetString2(216586), ((createDispo & 65536u) == 65536u), fileName, createDispo, domainSessionId));
                }
            }
        }

        /// <summary>
        /// After an open, bit 65536 of createDispo marks calls to tie to an entry. The entry comes
        /// from the handle already in the pointer or, when the pointer is zero, from the path
        /// table. A found entry is kept reachable by a new GCHandle and counted as one open.
        /// </summary>
        void HandlePostOpenFile(object sender, string fileName,
            uint requestedOps,
            uint createDispo,
            ushort domainVersion,
            uint domainSessionId,
            ushort fileTagForVersioning,
            int openStatus,
            ref IntPtr onDiskObjPtr)
        {
            FileCache.CacheEntry entry = null;
            GCHandle handle;

            // For example, createDispo 65537 has the bit set and continues, while 1 does not.
            if ((createDispo & 65536u) == 65536u)
            {
                if (onDiskObjPtr != System.IntPtr.Zero)
                {
                    handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(onDiskObjPtr);
                    entry = (FileCache.CacheEntry)(handle.Target);
                }
                else
                {
                    entry = FindEntry(fileName);
                }

                if (entry != null)
                {
                    onDiskObjPtr = GCHandle.ToIntPtr(GCHandle.Alloc(entry));
                    // This runs only after a handle is attached. The close callback then calls
                    // RemoveOpen on the same entry, so every counted open is paired with a close.
                    entry.AddOpen();
                    Trace(String.Format(Resources2.ResourceStrings.GetString2(216672), fileName, entry.GetOpenCount(), onDiskObjPtr, openStatus));
                }
            }
            else
            {
                if (!((16u & createDispo) == 16u))
                {
                    Trace(String.Format(Resources2.ResourceStrings.GetString2(216798), fileName, openStatus));
                }
            }
        }

        /// <summary>
        /// Pre-create: every marker name has its extension hidden from the caller, without the
        /// table lookup that HandleOpenFile makes.
        /// </summary>
        void HandleCreateFile(object sender, string fileName,
            ref uint requestedOps,
            ref uint createDispo,
            ref ushort domainVersion,
            ref uint domainSessionId,
            ref ushort fileTagForVersioning,
            ref bool hideExtensionFromCaller,
            ref bool useCallTimedoutInsteadOfBlockingAV)
        {
            if (fileName.Contains(Resources2.ResourceStrings.GetString2(215528)))
            {
                Trace(String.Format(Resources2.ResourceStrings.GetString2(216868), (createDispo & 65536u) == 65536u, fileName, createDispo, domainSessionId));
                hideExtensionFromCaller = true;
            }
            else
            {
                Trace(String.Format(Resources2.ResourceStrings.GetString2(216972), (createDispo & 65536u) == 65536u, fileName, createDispo, domainSessionId));
            }
        }

        /// <summary>
        /// Works like HandlePostOpenFile, except that a new handle is allocated only when the
        /// pointer was zero; an existing handle is reused.
        /// </summary>
        void HandlePostCreateFile(object sender, string fileName,
            uint requestedOps,
            uint createDispo,
            ushort domainVersion,
            uint domainSessionId,
            ushort fileTagForVersioning,
            int openStatus,
            ref IntPtr onDiskObjPtr)
        {
            FileCache.CacheEntry entry = null;
            GCHandle handle;

            if ((createDispo & 65536u) == 65536u)
            {
                if (onDiskObjPtr != System.IntPtr.Zero)
                {
                    handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(onDiskObjPtr);
                    entry = (FileCache.CacheEntry)(handle.Target);
                }
                else
                {
                    entry = FindEntry(fileName);
                    // When no entry is found, no handle is attached and the pointer stays zero.
                    if (entry != null)
                    {
                        onDiskObjPtr = GCHandle.ToIntPtr(GCHandle.Alloc(entry));
                    }
                }

                if (entry != null)
                {
                    // Counted like a post-open, so the close callback's RemoveOpen is paired.
                    entry.AddOpen();
                    Trace(String.Format(Resources2.ResourceStrings.GetString2(217062), fileName, entry.GetOpenCount(), onDiskObjPtr, openStatus));
                }
            }
            else
            {
                Trace(String.Format(Resources2.ResourceStrings.GetString2(217188), fileName, openStatus));
            }
        }

        /// <summary>
        /// Lowers the count on the attached entry when there is one; the final trace runs on every
        /// close.
        /// </summary>
        void HandleCloseFile(object sender, string fileName,
            ref IntPtr onDiskObjPtr)
        {
            FileCache.CacheEntry entry = null;
            GCHandle handle;

            if (onDiskObjPtr != System.IntPtr.Zero)
            {
                handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(onDiskObjPtr);
                entry = (FileCache.CacheEntry)(handle.Target);
                if (entry != null)
                {
                    // Paired with AddOpen from the post-open callback. The handle itself is
                    // kept until the virtual file is deleted.
                    entry.RemoveOpen();
                    Trace(String.Format(Resources2.ResourceStrings.GetString2(217258), fileName, entry.GetOpenCount()));
                }
            }

            Trace(String.Format(Resources2.ResourceStrings.GetString2(217322), fileName));
        }

        /// <summary>
        /// Deletes the placeholder on a separate named thread. Setting IsBackground to false makes
        /// it a foreground thread, so the process does not exit until the thread finishes.
        /// </summary>
        public static void StartCleanupThread(string path)
        {
            Thread cleanupThread;

            {
                cleanupThread = new Thread(CleanupThreadProc);
                cleanupThread.IsBackground = false;
                cleanupThread.Name = Resources2.ResourceStrings.GetString2(217354);
                cleanupThread.Start(path);
            }
        }

        private static void CleanupThreadProc(object state)
        {
            string path = (string)state;

            CleanupFile(path);
        }

        /// <summary>
        /// Tries up to five times and sleeps one second after each failure, so a file that stays
        /// locked takes about five seconds before false is returned. ReleaseEntry runs only after a
        /// successful delete, and it can block while opens remain.
        /// </summary>
        static bool CleanupFile(string path)
        {
            int attempts = 5;

            for (int attempt = 0; attempt < attempts; attempt++)
            {
                try
                {
                    // A path that is already gone counts as success on that pass and leaves any
                    // table entry in place.
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                        ReleaseEntry(path);
                    }

                    return true;
                }
                catch (Exception)
                {
                    System.Threading.Thread.Sleep(1000);
                }
            }

            return false;
        }

        /// <summary>
        /// Overwrites both reported sizes with the entry's length, for example 2048 for a 2048-byte
        /// entry, whatever the disk reported. With no handle the sizes are only traced.
        /// </summary>
        void HandlePostGetFileSizes(object sender, string fileName, ref long onDiskFileSize, ref long filesize, int lastStatus, ref IntPtr onDiskObjPtr)
        {
            FileCache.CacheEntry entry;
            GCHandle handle;

            if (!(System.IntPtr.Zero != onDiskObjPtr))
            {
                Trace(String.Format(Resources2.ResourceStrings.GetString2(217536), fileName, onDiskFileSize, filesize, lastStatus));
                return;
            }
            {
                handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(onDiskObjPtr);
                entry = (FileCache.CacheEntry)(handle.Target);

                if (entry != null)
                {
                    filesize = onDiskFileSize = entry.GetLength();
                    Trace(String.Format(Resources2.ResourceStrings.GetString2(217370), fileName, onDiskFileSize, filesize, lastStatus));
                }
            }
        }

        /// <summary>
        /// Trace only.
        /// </summary>
        void HandleFilterDetach(object sender)
        {
            Trace(Resources2.ResourceStrings.GetString2(218122));
        }

        /// <summary>
        /// Allows the delete only when the entry's open count is at most 1, so a count of 1 gives
        /// true and 2 gives false. With no handle, deleteFile is left as passed.
        /// </summary>
        void HandleCanFileBeDeleted(object sender, string fileName, ref bool deleteFile, ref IntPtr onDiskObjPtr, ref bool cancel)
        {
            FileCache.CacheEntry entry;
            if (onDiskObjPtr != System.IntPtr.Zero)
            {
                GCHandle handle = GCHandle.FromIntPtr(onDiskObjPtr);
                entry = (FileCache.CacheEntry)handle.Target;
                deleteFile = (entry.GetOpenCount() <= 1);

                Trace(String.Format(Resources2.ResourceStrings.GetString2(217688), fileName, deleteFile));
            }
            else
            {
                Trace(String.Format(Resources2.ResourceStrings.GetString2(217780), fileName, deleteFile));
            }
        }

        /// <summary>
        /// Trace only, with the message chosen by whether a handle is attached.
        /// </summary>
        void HandlePostCanFileBeDeleted(object sender, string fileName, int status, ref IntPtr onDiskObjPtr)
        {
            if (System.IntPtr.Zero != onDiskObjPtr)
            {
                FileCache.CacheEntry entry = (FileCache.CacheEntry)(GCHandle.FromIntPtr(onDiskObjPtr).Target);
                Trace(String.Format(Resources2.ResourceStrings.GetString2(217858), fileName, status));
            }
            else
            {
                Trace(String.Format(Resources2.ResourceStrings.GetString2(217950), fileName, status));
            }
        }

        /// <summary>
        /// Last step for an attached file: it disposes the entry, frees the GCHandle allocated by
        /// the post-open or post-create callback, and zeroes the pointer. With the pointer at zero,
        /// any later callback takes its no-handle branch.
        /// </summary>
        void HandleDeleteVirtualFile(object sender, string fileName, ref IntPtr onDiskObjPtr)
        {
            FileCache.CacheEntry entry;
            GCHandle handle;

            if (onDiskObjPtr != System.IntPtr.Zero)
            {
                handle = GCHandle.FromIntPtr(onDiskObjPtr);
                entry = (FileCache.CacheEntry)(handle.Target);

                if (null != entry)
                {
                    Trace(String.Format(Resources2.ResourceStrings.GetString2(218028), fileName));
                    entry.Dispose();
                }

                // The handle is rebuilt from the same pointer and freed even when its target was
                // null.
                handle = GCHandle.FromIntPtr(onDiskObjPtr);
                handle.Free();
                onDiskObjPtr = System.IntPtr.Zero;
            }
        }
    }
}
