/*
 * Represents one file of a download job. It collects the file's segments, writes each downloaded
 * segment onto the target path in turn, and moves the finished temporary file into place.
 * AddSegment records segments and drops duplicates by index. CompleteSegment appends each finished
 * segment to an output stream and counts it. UpdateState commits the file through CommitFile once
 * every segment is counted, or notifies the host early once a size threshold for the archive type
 * is reached. syncRoot guards the segment list and the id table, and fileLock guards the output
 * stream and the write path. Other members rank and classify the subject, identify the file by a
 * hash of its header, and probe whether it opens as an archive.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using AppInfo;
using Catalog;
using Crypto;
using DirectoryTools;
using Extraction;
using PropertyComparers;
using Spans;
using StateFlags;
using Storage.Streams;
using UnrarWrapper;
using DownloadEngine;
using FileNames;
using Par2FileRecords;
using EngineSettings;
using PlaylistItems;
using SegmentLinks;

namespace Downloads
{
    /// <summary>
    /// A file entry that holds the segments of a file being downloaded and writes them to disk.
    /// </summary>
    public partial class DownloadItem : IDisposable
    {
        /// <summary>
        /// Lock for the segment list, the segmentIds table and the cached readyState probe.
        /// </summary>
        private object syncRoot;
        internal JobDispatcher dispatcher;
        internal object context;
        /// <summary>
        /// Lock for outputStream and for the whole write path in CompleteSegment, so segments are
        /// appended one at a time and the stream is never swapped mid-write.
        /// </summary>
        internal object fileLock;
        internal object pauseLock;
        internal string title;
        private string statusMessage;
        internal List<BranchGuards> parts;
        private List<Dependency> segments;
        /// <summary>
        /// Built lazily by CompleteSegment from dispatcher.hashValue and this object's hash code; a
        /// file found there is moved onto the target path before writing.
        /// </summary>
        internal string tempPath;
        /// <summary>
        /// Running sum of the added segments' lengths, maintained by AddSegment.
        /// </summary>
        private int size;
        /// <summary>
        /// Cached result of IsFileReady: -1 not yet probed, 1 probe succeeded, 0 probe failed.
        /// </summary>
        private int readyState;
        private string targetPath;
        internal long resumeOffset;
        internal bool isResumable;
        internal bool isQueued;
        internal long bytesDownloaded;
        internal long contentLength;
        /// <summary>
        /// Number of segments appended to the output; changed only with Interlocked and compared
        /// with the segment count by AllSegmentsDone.
        /// </summary>
        internal long completedSegmentCount;
        private long downloadedBytes;
        internal long lastSegmentId;
        /// <summary>
        /// Created lazily for the current write path and set back to null whenever it is closed.
        /// </summary>
        internal CopyingFileStream outputStream;
        internal bool isCompleted;
        /// <summary>
        /// Extractor released by CloseOutputStream, which calls FailExtraction on it and clears the
        /// field.
        /// </summary>
        internal FileExtractor fileLockHandle;
        internal DownloadManager2 manager;
        /// <summary>
        /// Set by UpdateState after a successful commit or an early notification; while set,
        /// UpdateState returns without doing anything, so the host hears from it once.
        /// </summary>
        internal bool hasFailed;
        /// <summary>
        /// Stays Unknown until UpdateState resolves it from the target path's extension.
        /// </summary>
        internal ArchiveType archiveType;
        internal DownloadState state;
        internal bool isPending;
        private bool isActive;
        internal bool isShared;
        internal bool isMarked;
        internal bool isVerified;
        internal bool isFinished;
        internal bool isAllowed;
        /// <summary>
        /// Makes the duplicate-segment warning in AddSegment appear at most once per item.
        /// </summary>
        private bool duplicateReported;
        public bool IsEnabled;
        public PlaylistItem Response;
        private object tag;
        /// <summary>
        /// Target path as it was before CompleteSegment cut its suffix; once set, the part suffix
        /// is no longer appended to the write path.
        /// </summary>
        internal string originalPath;
        /// <summary>
        /// Keyed by segment Index with null values; used only to detect duplicates in AddSegment.
        /// </summary>
        private Hashtable segmentIds;
        /// <summary>
        /// Cached by GetSegmentSpan; a value of zero or less makes the next call recompute it.
        /// </summary>
        private long segmentSpan;
        private DownloadItem.DownloadStatus status;
        private bool isStopped;
        private long fileSize;

        /// <summary>
        /// Queued and Completed are plain states; IsFileReady sets MultiVolume or SingleVolume from
        /// the archive probe.
        /// </summary>
        public enum DownloadStatus
        {
            Queued,
            Completed,
            MultiVolume,
            SingleVolume
        }

        /// <summary>
        /// Bit flags combined by IdentifyFile: either NameMatches or NameDiffers, possibly ORed
        /// with RenameFailed; Unknown means no record matched.
        /// </summary>
        [Flags]
        public enum ResultFlags
        {
            Unknown = 0,
            NameMatches = 1,
            NameDiffers = 2,
            RenameFailed = 4
        }

        /// <summary>
        /// A file of the job, named by its NZB subject; its name is the quoted part of the
        /// subject as posters write it, else the whole subject.
        /// </summary>
        public DownloadItem(JobDispatcher job, string subject)
        {
            syncRoot = new object();
            fileLock = new object();
            pauseLock = new object();
            context = new object();
            dispatcher = job;
            // A null job leaves manager null instead of throwing here.
            manager = job != null ? job.Host : null;
            // A null subject becomes empty so the quote search below always has a string to work
            // on.
            title = subject ?? string.Empty;
            parts = new List<BranchGuards>();
            segments = new List<Dependency>();
            segmentIds = new Hashtable();
            archiveType = ArchiveType.Unknown;
            // -1 marks the archive probe as not yet run.
            readyState = -1;
            // Takes the text between the first two double quotes. For the subject `[1/5] "a.bin"
            // (1/9)` the name is a.bin. When there is no closing quote, or the quotes are adjacent
            // as in `x "" y`, close is not greater than open + 1, so the whole title is used.
            int open = title.IndexOf('"');
            int close = open >= 0 ? title.IndexOf('"', open + 1) : -1;
            string name = close > open + 1 ? title.Substring(open + 1, close - open - 1) : title;
            Name = FileNameSanitizer.Sanitize(name);
        }

        /// <summary>The file's name, as the NZB subject gives it.</summary>
        public string Name { get; private set; }

        /// <summary>The NZB subject of the file.</summary>
        public string Subject
        {
            get { return title; }
        }

        /// <summary>Set when the file came out short of articles and waits for par2.</summary>
        public bool NeedsRepair { get; set; }

        public DownloadItem.DownloadStatus GetStatus()
        {
            return status;
        }

        internal void SetStatus(DownloadItem.DownloadStatus value)
        {
            status = value;
        }

        public bool GetIsStopped()
        {
            return isStopped;
        }

        internal void SetIsStopped(bool value)
        {
            isStopped = value;
        }

        /// <summary>
        /// Retrieves the file name of the target path, or an empty string if no path has been set.
        /// </summary>
        internal string GetFileName()
        {
            // Returns empty for a null or empty target path, so callers can format messages before
            // a path is set.
            string path = GetTargetPath();
            if (string.IsNullOrEmpty(path))
            {
                return string.Empty;
            }
            return Path.GetFileName(path);
        }

        internal long GetFileSize()
        {
            return fileSize;
        }

        internal void SetFileSize(long value)
        {
            fileSize = value;
        }

        internal long GetDownloadedBytes()
        {
            return downloadedBytes;
        }

        internal void SetDownloadedBytes(long value)
        {
            downloadedBytes = value;
        }

        /// <summary>
        /// Returns all of the segments associated with a given start position and length.
        /// </summary>
        /// <param name="start">The starting position of the given data unit</param>
        /// <param name="length">The size of the given data unit</param>
        /// <returns>The matching segments, null if no segment is associated with the data.</returns>
        public IEnumerable<Dependency> FindSegmentsInRange(long start, int length)
        {
            List<Dependency> result = null;
            // Probe key with only Start filled in. The list must already be ordered by the same
            // comparer (see SortSegments) for BinarySearch to give a usable index.
            Dependency key = new Dependency(null, null, 0L, 0L);
            key.Start = start;
            int index = GetSegments().BinarySearch(key, new PropertyComparer<Dependency>(Resources2.ResourceStrings.GetString2(55200)));

            // a negative result holds the bitwise complement of the next larger element
            if (index < 0)
            {
                // Steps back to the last segment that starts before the probe. With starts 0, 100
                // and 200 and a start of 150, BinarySearch returns ~2, which is -3; ~(-3) - 1
                // gives 1, the segment starting at 100. A start before the first segment gives -1,
                // so the method returns null rather than a list.
                index = ~index - 1;
            }
            if (index >= 0)
            {
                result = new List<Dependency>();
                // Walks forward from the found segment and collects every consecutive overlapping
                // one.
                for (; index < GetSegmentCount(); index++)
                {
                    Dependency segment = GetSegments()[index];
                    // A segment is kept if the range start lies inside it, if it lies wholly
                    // within the range, or if the range end lies inside it. The walk stops at the
                    // first segment that meets none of these, so the result can be an empty list.
                    if ((start < segment.Start || start > segment.End) && (start > segment.Start || start + length < segment.End) && (start + length < segment.Start || start + length > segment.End))
                    {
                        break;
                    }
                    result.Add(GetSegments()[index]);
                }
            }
            return result;
        }

        internal string GetTargetPath()
        {
            return targetPath;
        }

        /// <summary>
        /// Sets the target path, shortening file names that would make the path too long.
        /// </summary>
        internal void SetTargetPath(string path)
        {
            // Paths over 260 characters are rebuilt inside dispatcher.FolderPath from the first 90
            // characters of the file name plus the extension. The original directory is dropped,
            // so a 300-character path whose name is 250 characters long ends up as FolderPath\
            // plus a 90-character name.
            if (path.Length > 260)
            {
                string name = Path.GetFileNameWithoutExtension(path);
                path = Path.Combine(dispatcher.FolderPath, name.Substring(0, Math.Min(90, name.Length)) + Path.GetExtension(path));
            }
            targetPath = path.Trim();
            // The host is told about the new path only while the item is Completed or Downloading.
            if (state == DownloadState.Completed || state == DownloadState.Downloading)
            {
                dispatcher.Host.UpdateItem(true, "", targetPath, this);
            }
        }

        public bool HasCompletedSegment()
        {
            foreach (Dependency segment in segments)
            {
                // A Remaining of zero counts as complete, and one such segment is enough to return
                // true.
                if (segment.Remaining == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Moves the finished temporary file to its target path.
        /// </summary>
        /// <returns>False if moving the file failed.</returns>
        internal bool CommitFile()
        {
            try
            {
                // The same suffix CompleteSegment appends to the write path of part files; if no
                // such file exists, nothing is moved and the method still returns true.
                string partPath = GetTargetPath() + Resources2.ResourceStrings.GetString2(46494);
                if (File.Exists(partPath))
                {
                    // Rewrites the target through the job's naming pattern before anything is
                    // moved.
                    SetTargetPath(dispatcher.options.ApplyPattern(Resources2.ResourceStrings.GetString2(55228), GetTargetPath()));
                    if (File.Exists(GetTargetPath()))
                    {
                        try
                        {
                            // An existing file at the target is replaced. If it cannot be deleted,
                            // the loop below picks the first free numbered name for i from 1 to
                            // 9999, formatted from the base path, the counter and the extension;
                            // if every candidate exists, the target stays unchanged.
                            File.Delete(GetTargetPath());
                        }
                        catch
                        {
                            string extension = Path.GetExtension(GetTargetPath());
                            string basePath = GetTargetPath().Substring(0, GetTargetPath().Length - extension.Length);
                            for (int i = 1; i < 10000; i++)
                            {
                                string candidate = string.Format(Resources2.ResourceStrings.GetString2(48298), basePath, i.ToString(), extension);
                                if (!File.Exists(candidate))
                                {
                                    SetTargetPath(candidate);
                                    break;
                                }
                            }
                        }
                    }
                    // The stream still holds the part file open, so it must be closed before the
                    // move.
                    CloseOutputStream();
                    try
                    {
                        File.Move(partPath, GetTargetPath());
                    }
                    catch (IOException)
                    {
                        // On an IOException the part file is copied over the target instead, and
                        // the part file is left in place.
                        File.Copy(partPath, GetTargetPath(), true);
                    }
                }
            }
            catch (Exception)
            {
                // Any other failure returns false, and UpdateState then skips its notification and
                // tries again on a later call.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Closes the output stream and releases the extractor.
        /// </summary>
        public void CloseOutputStream()
        {
            try
            {
                // Only the stream is released under fileLock; the extractor is released outside
                // it. Every exception is swallowed, so callers such as CommitFile carry on to
                // their move.
                lock (fileLock)
                {
                    if (outputStream != null)
                    {
                        outputStream.Close();
                        outputStream = null;
                    }
                }
                if (fileLockHandle != null)
                {
                    fileLockHandle.FailExtraction();
                    fileLockHandle = null;
                }
            }
            catch (Exception)
            {
            }
        }

        public bool GetIsActive()
        {
            return isActive;
        }

        public void SetIsActive(bool value)
        {
            isActive = value;
        }

        /// <summary>
        /// Fetches the rough sort priority of this object.
        /// </summary>
        [DoNotObfuscate]
        public int SortPriority
        {
            get
            {
                // Strips repeated separator words first. For each separator, up to
                // WordCounts[separator] - 1 occurrences are removed, and only while the first
                // occurrence is not at index 0. With a count of 3, at most two occurrences go;
                // with a count of 1, none do.
                string text = title;
                string[] separators = JobDispatcher.Separators;
                for (int i = 0; i < separators.Length; i++)
                {
                    string separator = separators[i];
                    int count = dispatcher.WordCounts[separator];
                    while (count > 1 && text.IndexOf(separator, StringComparison.InvariantCultureIgnoreCase) > 0)
                    {
                        text = text.Remove(text.IndexOf(separator, StringComparison.InvariantCultureIgnoreCase), separator.Length);
                        count--;
                    }
                }
                // The stripped subject is stored as the status message before it is lowercased.
                SetStatusMessage(text);
                text = text.ToLower();

                // Checks run in order and the first one that matches decides the value, so a
                // subject matching several tests gets the earliest value.
                if (text.Contains(Resources2.ResourceStrings.GetString2(55138)))
                    return 0;

                if (text.Contains(Resources2.ResourceStrings.GetString2(55150)))
                    return 1;

                if (text.Contains(Resources2.ResourceStrings.GetString2(55162)))
                    return 2;

                if (text.Contains(Resources2.ResourceStrings.GetString2(53198)))
                {
                    // Besides ranking, this match turns on automatic retry for the whole job.
                    dispatcher.isAutoRetry = true;
                    return 3;
                }

                // The same pair of tests as IsSplitArchive and IsArchiveFile, applied to the
                // stripped subject. Having both strings gives 10000000, the largest value this
                // getter returns.
                if (text.Contains(Resources2.ResourceStrings.GetString2(55174)) && !text.Contains(Resources2.ResourceStrings.GetString2(55188)))
                    return 5;

                if (text.Contains(Resources2.ResourceStrings.GetString2(55174)) && text.Contains(Resources2.ResourceStrings.GetString2(55188)))
                    return 10000000;

                if (Regex.Matches(text, Resources2.ResourceStrings.GetString2(55240), RegexOptions.IgnoreCase).Count > 0)
                    return 10;

                if (text.Contains(Resources2.ResourceStrings.GetString2(46586)))
                    return 1000;

                if (Regex.Matches(text, Resources2.ResourceStrings.GetString2(55282), RegexOptions.IgnoreCase).Count > 0)
                    return 100000;

                // Subjects that match no test get 1000000.
                return 1000000;
            }
        }

        /// <summary>
        /// Fetches the sortable subject of this object.
        /// </summary>
        [DoNotObfuscate]
        public string SortSubject
        {
            get
            {
                // The raw title is used here, not the stripped text that SortPriority stores.
                return Serializer.ToSortKey(title);
            }
        }

        public string GetStatusMessage()
        {
            return statusMessage;
        }

        public void SetStatusMessage(string value)
        {
            statusMessage = value;
        }

        /// <summary>
        /// Retrieves the list of segments currently held here.
        /// </summary>
        public List<Dependency> GetSegments()
        {
            // The lock covers only reading the reference. Callers receive the live list, not a
            // copy.
            List<Dependency> result;
            lock (syncRoot)
            {
                result = segments;
            }
            return result;
        }

        public bool IsArchiveFile()
        {
            // Tested on the subject, not the target path. AddSegment uses this to decide whether
            // segments are forwarded to the dispatcher.
            return title.ToLower().Contains(Resources2.ResourceStrings.GetString2(55174)) && title.ToLower().Contains(Resources2.ResourceStrings.GetString2(55188));
        }

        public bool IsSplitArchive()
        {
            // Differs from IsArchiveFile only in requiring the second string to be absent.
            return title.ToLower().Contains(Resources2.ResourceStrings.GetString2(55174)) && !title.ToLower().Contains(Resources2.ResourceStrings.GetString2(55188));
        }

        public bool HasTargetExtension()
        {
            // A null target path returns false instead of throwing.
            return GetTargetPath() != null && GetTargetPath().ToLower().EndsWith(Resources2.ResourceStrings.GetString2(55174));
        }

        public bool HasArchiveExtension()
        {
            return GetTargetPath() != null && GetTargetPath().ToLower().EndsWith(Resources2.ResourceStrings.GetString2(55162));
        }

        public bool MatchesNumberedName()
        {
            // True when the pattern matches anywhere in the target path. CompleteSegment uses it
            // to decide whether a trimmed path is registered in NamedSections.
            MatchCollection matches = new Regex(Resources2.ResourceStrings.GetString2(55314), RegexOptions.IgnoreCase).Matches(GetTargetPath());
            return matches.Count > 0;
        }

        public int Size
        {
            // Grows by each segment's length in AddSegment.
            get { return size; }
            set { size = value; }
        }

        /// <summary>
        /// Adds a segment to this download; a segment that was already added is reported once and ignored.
        /// </summary>
        /// <param name="segment">The segment to be added.</param>
        public void AddSegment(Dependency segment)
        {
            lock (syncRoot)
            {
                // Duplicates are detected by Index. A duplicate also sets dispatcher.isConnected
                // and is otherwise dropped without changing the size or the list.
                if (segmentIds.ContainsKey(segment.Index))
                {
                    dispatcher.isConnected = true;
                    if (!duplicateReported)
                    {
                        // The warning is formatted with the job name and shown only for the first
                        // duplicate.
                        dispatcher.ShowMessage(string.Format(Resources2.ResourceStrings.GetString2(55352), dispatcher.Name), BalloonIcon.IconKind.Warning);
                        duplicateReported = true;
                    }
                    return;
                }
                segmentIds.Add(segment.Index, null);
                segments.Add(segment);
                size += (int)segment.Length;
                // Segments of items whose subject passes IsArchiveFile stay local and are not
                // handed to the dispatcher.
                if (!IsArchiveFile())
                {
                    dispatcher.AddSegment(segment);
                }
            }
        }

        /// <summary>
        /// Retrieves the span of the first segment.
        /// </summary>
        public long GetSegmentSpan()
        {
            // Lazily derived from the first segment, for example End 384000 and Start 0 give
            // 384000. With no segments it stays 0 and is recomputed on the next call.
            if (segmentSpan <= 0L && segments.Count > 0)
            {
                segmentSpan = segments[0].End - segments[0].Start;
            }
            return segmentSpan;
        }

        public void SetSegmentSpan(long value)
        {
            segmentSpan = value;
        }

        public int GetSegmentCount()
        {
            int count;
            lock (syncRoot)
            {
                count = segments.Count;
            }
            return count;
        }

        public bool AllSegmentsDone()
        {
            // Also true for an empty segment list, because 0 <= 0.
            return segments.Count <= Interlocked.Read(ref completedSegmentCount);
        }

        public JobDispatcher Dispatcher { get { return dispatcher; } }

        public int GetCompletedParts() { return (int)Interlocked.Read(ref completedSegmentCount); }

        public int TotalParts { get { return GetSegmentCount(); } }

        /// <summary>
        /// Commits the file once every segment is written, or tells the manager early once enough of it is there.
        /// </summary>
        public void UpdateState()
        {
            try
            {
                // Nothing happens until a target path has been set.
                if (!string.IsNullOrEmpty(GetTargetPath()))
                {
                    if (hasFailed)
                    {
                        return;
                    }
                    if (AllSegmentsDone())
                    {
                        // A failed commit leaves hasFailed clear, so the next call tries to commit
                        // again.
                        if (CommitFile())
                        {
                            // The host is told about the committed file together with the byte
                            // count written.
                            dispatcher.Host.UpdateItem(true, "", GetTargetPath(), GetDownloadedBytes(), this);
                            hasFailed = true;
                        }
                        return;
                    }
                    if (archiveType == ArchiveType.Unknown)
                    {
                        // Resolved once from the extension and then reused.
                        archiveType = AppSettings.GetArchiveType(Path.GetExtension(GetTargetPath()));
                    }
                    // Early notification thresholds: Zip at 1 MiB (1048576), None at 5 MiB
                    // (5242880) and Rar at 12 MiB (12582912, which is 12 × 1048576). Other archive
                    // types never trigger this.
                    if ((archiveType == ArchiveType.Zip && GetDownloadedBytes() >= 1048576L)
                        || (archiveType == ArchiveType.None && GetDownloadedBytes() >= 5242880L)
                        || (archiveType == ArchiveType.Rar && GetDownloadedBytes() >= 12582912L))
                    {
                        dispatcher.Host.UpdateItem(true, "", GetTargetPath(), this);
                        // Once this flag is set, the AllSegmentsDone branch above is no longer
                        // reached through this method.
                        hasFailed = true;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sorts the segments with the given comparer.
        /// </summary>
        public void SortSegments(PropertyComparer<Dependency> comparer)
        {
            lock (syncRoot)
            {
                // FindSegmentsInRange depends on the list being sorted this way.
                segments.Sort(comparer.Compare);
            }
        }

        /// <summary>
        /// Identifies the downloaded file by the hash of its header and renames it to the known name.
        /// </summary>
        private DownloadItem.ResultFlags IdentifyFile(out bool renamed)
        {
            renamed = false;
            DownloadItem.ResultFlags result = DownloadItem.ResultFlags.Unknown;
            // Without records there is nothing to compare against, so the result is Unknown.
            if (dispatcher.Records.Count == 0)
            {
                return result;
            }
            // Hashes at most the first 16384 bytes. A shorter read is copied into an exact-size
            // array so the hash covers only the bytes actually read.
            byte[] header = new byte[16384];
            using (FileStream stream = new FileStream(GetTargetPath(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 16384, FileOptions.SequentialScan))
            {
                int read = stream.Read(header, 0, 16384);
                if (read < 16384)
                {
                    byte[] shortHeader = new byte[read];
                    Array.Copy(header, shortHeader, read);
                    header = shortHeader;
                }
            }
            string hash = Hasher.ComputeHash(header);
            if (!dispatcher.Records.ContainsKey(hash))
            {
                return result;
            }
            DownloadRecord record = dispatcher.Records[hash];
            // The hash found the record; comparing it with the record's own hash decides between
            // NameMatches and NameDiffers.
            if (record.GetHash() == hash)
            {
                result = DownloadItem.ResultFlags.NameMatches;
            }
            else
            {
                result = DownloadItem.ResultFlags.NameDiffers;
            }
            // The record's name is sanitized in place and then compared case-insensitively, so an
            // equal name skips the rename.
            record.FileName = FileNameSanitizer.Sanitize(record.FileName);
            if (record.FileName.Equals(GetFileName(), StringComparison.InvariantCultureIgnoreCase))
            {
                return result;
            }
            try
            {
                string directory = Path.GetDirectoryName(GetTargetPath());
                string newPath = Path.Combine(directory, record.FileName);
                File.Move(GetTargetPath(), newPath);
                // The message is shown before SetTargetPath, so GetFileName still gives the old
                // name here.
                dispatcher.ShowMessage(string.Format(Resources2.ResourceStrings.GetString2(55442), GetFileName(), record.FileName), BalloonIcon.IconKind.Info);
                SetTargetPath(newPath);
                renamed = true;
            }
            catch
            {
                // A failed move keeps the match flag and adds RenameFailed.
                result |= DownloadItem.ResultFlags.RenameFailed;
            }
            return result;
        }

        /// <summary>
        /// Identifies the downloaded file and reports the outcome.
        /// </summary>
        internal void ReportVerification(out bool renamed)
        {
            renamed = false;
            // Picks one of five messages: match, or differing name, each with or without a failed
            // rename, plus no match. GetFileName runs after IdentifyFile, so it shows the new name
            // when the rename succeeded.
            DownloadItem.ResultFlags result = IdentifyFile(out renamed);
            if ((result & DownloadItem.ResultFlags.NameMatches) == DownloadItem.ResultFlags.NameMatches)
            {
                if ((result & DownloadItem.ResultFlags.RenameFailed) == DownloadItem.ResultFlags.RenameFailed)
                {
                    dispatcher.ShowMessage(string.Format(Resources2.ResourceStrings.GetString2(55506), GetFileName()), BalloonIcon.IconKind.None);
                    return;
                }
                dispatcher.ShowMessage(string.Format(Resources2.ResourceStrings.GetString2(55558), GetFileName()), BalloonIcon.IconKind.None);
            }
            else if ((result & DownloadItem.ResultFlags.NameDiffers) == DownloadItem.ResultFlags.NameDiffers)
            {
                if ((result & DownloadItem.ResultFlags.RenameFailed) == DownloadItem.ResultFlags.RenameFailed)
                {
                    dispatcher.ShowMessage(string.Format(Resources2.ResourceStrings.GetString2(55584), GetFileName()), BalloonIcon.IconKind.None);
                    return;
                }
                dispatcher.ShowMessage(string.Format(Resources2.ResourceStrings.GetString2(55662), GetFileName()), BalloonIcon.IconKind.None);
            }
            else
            {
                dispatcher.ShowMessage(string.Format(Resources2.ResourceStrings.GetString2(55708), GetFileName()), BalloonIcon.IconKind.None);
            }
        }

        /// <summary>
        /// Writes a downloaded segment to the target file.
        /// </summary>
        /// <param name="segment">The segment of data that has been downloaded</param>
        internal void CompleteSegment(Dependency segment)
        {
            try
            {
                bool isPart;
                string path;
                long written;
                // Everything below runs under fileLock, which serializes the writes and any stream
                // swap.
                lock (fileLock)
                {
                    // Segments that finish after the job was aborted are ignored.
                    if (dispatcher.HasFlag(DownloadFlags.Aborted))
                    {
                        return;
                    }
                    path = GetTargetPath();
                    if (tempPath == null)
                    {
                        // tempPath is set up even when no target path exists yet, and the method
                        // then returns.
                        tempPath = Path.Combine(dispatcher.hashValue, GetHashCode().ToString());
                    }
                    if (string.IsNullOrEmpty(path))
                    {
                        return;
                    }
                    if (File.Exists(tempPath))
                    {
                        File.Move(tempPath, path);
                    }
                    // Part files are handled specially. A path with the resource suffix has its
                    // last four characters dropped and the old path saved. A path without that
                    // suffix, while originalPath is unset, is written to the part-suffixed path
                    // that CommitFile later moves.
                    isPart = Regex.Matches(path, MatchPatterns.PartPattern, RegexOptions.IgnoreCase).Count > 0;
                    if (isPart)
                    {
                        if (path.EndsWith(Resources2.ResourceStrings.GetString2(50388), StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (!MatchesNumberedName())
                            {
                                originalPath = GetTargetPath();
                                string trimmed;
                                SetTargetPath(trimmed = path.Substring(0, path.Length - 4));
                                path = trimmed;
                            }
                            else
                            {
                                originalPath = GetTargetPath();
                                string trimmed;
                                SetTargetPath(trimmed = path.Substring(0, path.Length - 4));
                                path = trimmed;
                                // A numbered name is registered in the dispatcher's NamedSections
                                // once per trimmed path.
                                if (!dispatcher.NamedSections.ContainsKey(path))
                                {
                                    dispatcher.NamedSections.Add(path, this);
                                }
                            }
                        }
                        else if (originalPath == null)
                        {
                            path = path + Resources2.ResourceStrings.GetString2(46494);
                        }
                    }
                    if (segment.State == EntryState.Downloaded)
                    {
                        // The first segment clears any existing file so data is not appended to
                        // stale content. If the delete fails, the segment is marked Written
                        // without being written or counted, and the method returns.
                        if (segment.Index == 1L && File.Exists(path))
                        {
                            try
                            {
                                File.Delete(path);
                            }
                            catch (Exception)
                            {
                                segment.State = EntryState.Written;
                                return;
                            }
                        }
                        written = 0L;
                        // The parent directory is created before the stream opens the file.
                        DirectoryExtensions.CreateParentDirectory(path);
                        if (outputStream == null)
                        {
                            outputStream = new CopyingFileStream(path, FileMode.OpenOrCreate, this);
                        }
                        else if (!outputStream.DisplayName.Equals(path, StringComparison.InvariantCultureIgnoreCase))
                        {
                            CloseOutputStream();
                            outputStream = new CopyingFileStream(path, FileMode.OpenOrCreate, this);
                        }
                        // Appends the segment's downloaded file and returns the number of bytes
                        // written, which is added to the downloaded total.
                        written = outputStream.AppendFile(segment.FilePath, true);
                        segment.IsWritten = true;
                        lastSegmentId = segment.Index;
                        // Counted with Interlocked so AllSegmentsDone can read the count without
                        // taking fileLock.
                        Interlocked.Increment(ref completedSegmentCount);
                        SetDownloadedBytes(GetDownloadedBytes() + written);
                        dispatcher.Host.RefreshItem(this);
                        segment.State = EntryState.Written;
                        // The first segment's state is overridden to FirstPart or FirstFile,
                        // depending on whether the path matched the part pattern.
                        if (segment.Index == 1L)
                        {
                            if (isPart)
                            {
                                segment.State = EntryState.FirstPart;
                            }
                            else
                            {
                                segment.State = EntryState.FirstFile;
                            }
                        }
                        // The last segment closes the stream so CommitFile can move the file. For
                        // a part file that last segment becomes LastPart, which wins over
                        // FirstPart when the file has a single segment.
                        if (AllSegmentsDone())
                        {
                            if (isPart)
                            {
                                segment.State = EntryState.LastPart;
                            }
                            if (outputStream != null)
                            {
                                outputStream.Close();
                                outputStream = null;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown as a warning, and the segment keeps whatever state it
                // reached.
                dispatcher.ShowMessage(ex.Message, BalloonIcon.IconKind.Warning);
            }
        }

        /// <summary>
        /// Writes a downloaded segment to the target file.
        /// </summary>
        /// <param name="segment">The segment of data that has been downloaded</param>
        internal void CompleteSegmentRelease(Dependency segment)
        {
            // Runs the same steps as CompleteSegment in the same order; a change to one should be
            // made in the other as well.
            try
            {
                bool isPart;
                string path;
                long written;
                lock (fileLock)
                {
                    if (dispatcher.HasFlag(DownloadFlags.Aborted))
                    {
                        return;
                    }
                    path = GetTargetPath();
                    if (tempPath == null)
                    {
                        tempPath = Path.Combine(dispatcher.hashValue, GetHashCode().ToString());
                    }
                    if (string.IsNullOrEmpty(path))
                    {
                        return;
                    }
                    if (File.Exists(tempPath))
                    {
                        File.Move(tempPath, path);
                    }
                    isPart = Regex.Matches(path, MatchPatterns.PartPattern, RegexOptions.IgnoreCase).Count > 0;
                    if (isPart)
                    {
                        // As in CompleteSegment, the path loses its last four characters and the
                        // old path is saved in originalPath.
                        if (path.EndsWith(Resources2.ResourceStrings.GetString2(50388), StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (!MatchesNumberedName())
                            {
                                originalPath = GetTargetPath();
                                string trimmed = path.Substring(0, path.Length - 4);
                                SetTargetPath(trimmed);
                                path = trimmed;
                            }
                            else
                            {
                                originalPath = GetTargetPath();
                                string trimmed = path.Substring(0, path.Length - 4);
                                SetTargetPath(trimmed);
                                path = trimmed;
                                if (!dispatcher.NamedSections.ContainsKey(path))
                                {
                                    dispatcher.NamedSections.Add(path, this);
                                }
                            }
                        }
                        else if (originalPath == null)
                        {
                            path += Resources2.ResourceStrings.GetString2(46494);
                        }
                    }
                    if (segment.State == EntryState.Downloaded)
                    {
                        // As in CompleteSegment, a failed delete of the first segment's file marks
                        // it Written and leaves it uncounted.
                        if (segment.Index == 1L && File.Exists(path))
                        {
                            try
                            {
                                File.Delete(path);
                            }
                            catch (Exception)
                            {
                                segment.State = EntryState.Written;
                                return;
                            }
                        }
                        written = 0L;
                        DirectoryExtensions.CreateParentDirectory(path);
                        if (outputStream == null)
                        {
                            outputStream = new CopyingFileStream(path, FileMode.OpenOrCreate, this);
                        }
                        else if (!outputStream.DisplayName.Equals(path, StringComparison.InvariantCultureIgnoreCase))
                        {
                            CloseOutputStream();
                            outputStream = new CopyingFileStream(path, FileMode.OpenOrCreate, this);
                        }
                        written = outputStream.AppendFile(segment.FilePath, true);
                        segment.IsWritten = true;
                        lastSegmentId = segment.Index;
                        // This count is what lets UpdateState reach its commit step.
                        Interlocked.Increment(ref completedSegmentCount);
                        SetDownloadedBytes(GetDownloadedBytes() + written);
                        dispatcher.Host.RefreshItem(this);
                        segment.State = EntryState.Written;
                        if (segment.Index == 1L)
                        {
                            if (isPart)
                            {
                                segment.State = EntryState.FirstPart;
                            }
                            else
                            {
                                segment.State = EntryState.FirstFile;
                            }
                        }
                        if (AllSegmentsDone())
                        {
                            if (isPart)
                            {
                                segment.State = EntryState.LastPart;
                            }
                            if (outputStream != null)
                            {
                                outputStream.Close();
                                outputStream = null;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                dispatcher.ShowMessage(ex.Message, BalloonIcon.IconKind.Warning);
            }
        }

        /// <summary>
        /// Reads the resume count from the title.
        /// </summary>
        public int ParseResumeCount()
        {
            // Reads capture group 1 of the first match. No match, or a group that does not parse,
            // gives 0, because TryParse stores 0 on failure.
            MatchCollection matches = new Regex(Resources2.ResourceStrings.GetString2(55762), RegexOptions.IgnoreCase).Matches(title);
            if (matches.Count <= 0)
            {
                return 0;
            }
            int count = 0;
            int.TryParse(matches[0].Groups[1].Value, out count);
            return count;
        }

        public bool IsExecutableTarget()
        {
            lock (syncRoot)
            {
                // Compares the lowercased target path's ending against the resource string, under
                // syncRoot.
                if (GetTargetPath().ToLower().EndsWith(Resources2.ResourceStrings.GetString2(55812)))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks once whether the target file can be opened as an archive and caches the result.
        /// </summary>
        public bool IsFileReady()
        {
            bool result;
            lock (syncRoot)
            {
                // Both outcomes are cached, so a failed probe keeps returning false without
                // probing again.
                if (readyState == 1)
                {
                    return true;
                }
                if (readyState == 0)
                {
                    return false;
                }
                bool isMultiVolume = false;
                bool stopped = false;
                string path;
                // When the target does not exist yet, the part-suffixed path that CompleteSegment
                // writes to is probed instead.
                if (File.Exists(GetTargetPath()))
                {
                    path = GetTargetPath();
                }
                else
                {
                    path = GetTargetPath() + Resources2.ResourceStrings.GetString2(46494);
                }
                // A successful probe also records whether the archive spans volumes and the
                // stopped flag from the probe.
                if (RarArchive.TryInspect(path, out isMultiVolume, out stopped))
                {
                    readyState = 1;
                    if (isMultiVolume)
                    {
                        SetStatus(DownloadItem.DownloadStatus.MultiVolume);
                    }
                    else
                    {
                        SetStatus(DownloadItem.DownloadStatus.SingleVolume);
                    }
                    SetIsStopped(stopped);
                }
                else
                {
                    readyState = 0;
                }
                result = readyState == 1;
            }
            return result;
        }

        /// <summary>
        /// Releases the segment files and closes the output stream.
        /// </summary>
        public void ReleaseResources()
        {
            // Deletes each segment's downloaded file and nulls the slot before both collections
            // are cleared. Afterwards AllSegmentsDone returns true, because the count is 0.
            for (int i = 0; i < segments.Count; i++)
            {
                if (segments[i].FilePath != null)
                {
                    LinkFileReader.TryDelete(segments[i].FilePath);
                }
                segments[i] = null;
            }
            segmentIds.Clear();
            segments.Clear();
            CloseOutputStream();
        }

        /// <summary>
        /// Disposing is the same as calling ReleaseResources.
        /// </summary>
        void IDisposable.Dispose()
        {
            ReleaseResources();
        }
    }
}
