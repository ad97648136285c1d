using System;
using System.IO;
using Storage.Streams;
using Catalog;
using DownloadEngine;
using Downloads;
using DirectoryTools;
using System.Runtime.CompilerServices;
using UnrarWrapper;

namespace Extraction
{
    /// <summary>
    /// Copies stored (uncompressed) entries out of a RAR archive while it is still downloading, one
    /// chunk per call, and resumes from archivePosition on the next call.
    /// </summary>
    internal class FileExtractor
    {
        private DownloadItem downloadItem;
        private string targetPath;
        private long archivePosition;

        /// <summary>Follows item's file as it is written, copying stored archive entries out.</summary>
        public FileExtractor(DownloadItem item)
        {
            downloadItem = item;
        }

        /// <summary>
        /// Returns false on every path; the outcome is carried by the downloadItem flags and the
        /// queued or progressed file, not by the return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ExtractFile(CopyingFileStream a, int b)
        {
            try
            {
                // When IsEnabled is already set, an earlier call found the archive encrypted or
                // compressed, so no further copying is attempted.
                if (downloadItem.IsEnabled)
                {
                    return FailExtraction();
                }
                // Falls back to the name with a suffix appended when the display name itself is
                // not on disk, for example a partial file that has not yet been renamed.
                var c = (string)(FileExists(a.DisplayName) ? a.DisplayName : ConcatStrings(a.DisplayName, Resources2.ResourceStrings.GetString2(46494)));
                // Waits until at least 1 MiB (1048576 bytes) has arrived, so there is enough data
                // to read the headers from.
                if (a.Position < 1048576L)
                {
                    return false;
                }
                RarArchive.RarArchiveFlags flags;
                var headers = RarArchive.ReadFileHeaders(c, out flags, true);
                // No headers can mean the archive is encrypted or just not readable yet; only the
                // encrypted case stops later calls.
                if (headers == null || headers.Count == 0)
                {
                    if ((flags & RarArchive.RarArchiveFlags.Encrypted) == RarArchive.RarArchiveFlags.Encrypted)
                    {
                        LogMessage(downloadItem.dispatcher.Host, FormatText(Resources2.ResourceStrings.GetString2(46508), ReplaceText(Path.GetFileName(a.DisplayName), Resources2.ResourceStrings.GetString2(46494), "")), BalloonIcon.IconKind.None);
                        downloadItem.IsEnabled = true;
                        SetEncrypted(downloadItem.dispatcher, true);
                    }
                    return FailExtraction();
                }
                var continueWithNext = false;
                var isFirstPart = false;
                var startPosition = archivePosition;
                foreach (var header in headers)
                {
                    // Method 48 is the character '0', the stored (no compression) method; only raw
                    // bytes can be copied straight across.
                    if (header.Method != 48u)
                    {
                        LogMessage(downloadItem.dispatcher.Host, string.Format(Resources2.ResourceStrings.GetString2(46546), header.FileName), BalloonIcon.IconKind.None);
                        downloadItem.dispatcher.Host.AddMessage(string.Format(Resources2.ResourceStrings.GetString2(46546), ReplaceText(GetFileName(a.DisplayName), Resources2.ResourceStrings.GetString2(46494), "")), BalloonIcon.IconKind.None);
                        SetCompressed(downloadItem.dispatcher, true);
                        downloadItem.IsEnabled = true;
                        return FailExtraction();
                    }
                    // Header flag bit 4 marks an entry as encrypted, so its data cannot be copied
                    // as plain bytes.
                    if ((header.Flags & 4u) != 0U)
                    {
                        downloadItem.dispatcher.Host.AddMessage(string.Format(Resources2.ResourceStrings.GetString2(46508), header.FileName), BalloonIcon.IconKind.None);
                        LogMessage(downloadItem.dispatcher.Host, string.Format(Resources2.ResourceStrings.GetString2(46508), Path.GetFileName(a.DisplayName).Replace(Resources2.ResourceStrings.GetString2(46494), "")), BalloonIcon.IconKind.None);
                        downloadItem.dispatcher.Encrypted = true;
                        downloadItem.IsEnabled = true;
                        return FailExtraction();
                    }
                    var dataStart = RarArchive.MakeLong(header.DataOffsetLow, header.DataOffsetHigh);
                    var packedSize = CombineWords(header.PackSizeLow, header.PackSizeHigh);
                    // After the previous entry's data ran out inside this call, the position jumps
                    // to the start of this entry's data.
                    if (continueWithNext)
                    {
                        archivePosition = CombineWords(header.DataOffsetLow, header.DataOffsetHigh);
                    }
                    // Zero means nothing has been copied yet, so copying starts at the first
                    // entry's data.
                    if (archivePosition == 0L)
                    {
                        archivePosition = dataStart;
                    }

                    // Being at the very start of an entry's data means this is its first chunk, so
                    // the target path is worked out and the file is queued afterwards.
                    if (archivePosition == CombineWords(header.DataOffsetLow, header.DataOffsetHigh))
                    {
                        isFirstPart = true;
                        targetPath = (string)CombinePath(downloadItem.dispatcher.FolderPath, header.FileName);
                        // Paths over 260 characters exceed the classic Windows MAX_PATH limit, so
                        // the archive's folder structure is dropped.
                        if (GetPathLength(targetPath) > 260)
                        {
                            targetPath = (string)CombinePath(downloadItem.dispatcher.FolderPath, Path.GetFileName(header.FileName));
                        }
                        // Entry names containing ".." or rooted paths could resolve outside the
                        // job folder; the name is cut to its file name, and the entry is refused
                        // if it still lands outside.
                        if (!IsInsideFolder(downloadItem.dispatcher.FolderPath, targetPath))
                        {
                            targetPath = (string)CombinePath(downloadItem.dispatcher.FolderPath, Path.GetFileName(header.FileName));
                            if (!IsInsideFolder(downloadItem.dispatcher.FolderPath, targetPath))
                            {
                                return FailExtraction();
                            }
                        }
                        if (targetPath.EndsWith(Resources2.ResourceStrings.GetString2(46586), StringComparison.InvariantCultureIgnoreCase))
                        {
                            return FailExtraction();
                        }
                        DirectoryExtensions.CreateParentDirectory(targetPath);
                    }
                    // Copies only while the position falls inside this entry's packed data range.
                    if (archivePosition >= dataStart && archivePosition < dataStart + RarArchive.MakeLong(header.PackSizeLow, header.PackSizeHigh))
                    {
                        var bufferSize = 524288;
                        var buffer = new byte[bufferSize];
                        using (var source = new FileStream(c, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Write | FileShare.Delete, bufferSize))
                        {
                            // Opens the target with OpenOrCreate and seeks to its end, so each
                            // call appends the next chunk.
                            using (var target = new FileStream(targetPath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read | FileShare.Write | FileShare.Delete, bufferSize))
                            {
                                source.Seek(archivePosition, SeekOrigin.Begin);
                                SeekStream(target, target.Length, SeekOrigin.Begin);
                                // The chunk is b bytes, capped at the entry's end; for example,
                                // with the position at 100, b of 50 and the entry ending at 120,
                                // 20 bytes are copied.
                                var end = MinLong(archivePosition + b, dataStart + RarArchive.MakeLong(header.PackSizeLow, header.PackSizeHigh));
                                // The cast to int is sound because the chunk is never larger than
                                // b, which is an int.
                                var remaining = (int)(end - archivePosition);
                                do
                                {
                                    bufferSize = Math.Min(remaining, bufferSize);
                                    var read = source.Read(buffer, 0, bufferSize);
                                    remaining -= read;
                                    target.Write(buffer, 0, read);
                                }
                                while (remaining > 0);
                                // When this call's budget reaches past the entry, the next header
                                // continues from its own data start.
                                if (startPosition + b > dataStart + packedSize)
                                {
                                    continueWithNext = true;
                                }
                                archivePosition = end;
                            }
                        }
                        if (isFirstPart)
                        {
                            // The first chunk hands the file to the player along with its full
                            // unpacked size; later chunks only report progress.
                            QueueFile(downloadItem.dispatcher.Host, true, "", targetPath, RarArchive.MakeLong(header.UnpSizeLow, header.UnpSizeHigh), downloadItem);
                        }
                        else
                        {
                            downloadItem.dispatcher.Host.UpdateProgress(targetPath, archivePosition - dataStart, packedSize);
                        }
                    }
                }
            }
            catch (IOException)
            {
                return FailExtraction();
            }
            catch (Exception)
            {
                return FailExtraction();
            }
            return false;
        }

        /// <summary>
        /// Compares full paths with a trailing separator so that a sibling folder such as "C:\dl2"
        /// is not taken as lying inside "C:\dl".
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            var root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()) && !root.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool FailExtraction()
        {
            downloadItem.isCompleted = false;
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool FileExists(object a) { return File.Exists((string)a); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object ConcatStrings(object a, object b) { return (string)a + (string)b; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object a, object b, object c)
        {
            return ((string)a).Replace((string)b, (string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatText(object a, object b)
        {
            return string.Format((string)a, b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool LogMessage(object a, object b, BalloonIcon.IconKind c)
        {
            return ((DownloadManager2)a).AddMessage((string)b, c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEncrypted(object a, bool b)
        {
            ((JobDispatcher)a).Encrypted = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileName(object a)
        {
            return Path.GetFileName((string)a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCompressed(object a, bool b)
        {
            ((JobDispatcher)a).Compressed = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long CombineWords(uint a, uint b)
        {
            return RarArchive.MakeLong(a, b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombinePath(object a, object b)
        {
            return Path.Combine((string)a, (string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPathLength(object a)
        {
            return ((string)a).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long SeekStream(object a, long b, SeekOrigin c)
        {
            return ((Stream)a).Seek(b, c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long MinLong(long a, long b)
        {
            return Math.Min(a, b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool QueueFile(object a, bool b, object c, object d, long e, object l)
        {
            return ((DownloadManager2)a).AddFile(b, (string)c, (string)d, e, (DownloadItem)l);
        }
    }
}
