using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Downloads;
using Spans;

namespace FileCache
{
    /// <summary>
    /// The cached copy of a file still being downloaded, as the filter driver shows it to a player:
    /// it keeps the source path, the path of the placeholder, the download item and the count of
    /// open handles. Reads go through to the source file and wait until the segments covering the
    /// range are written.
    /// </summary>
    public class CacheEntry : IDisposable
    {
        string sourcePath;
        string cachePath;
        DownloadItem item;
        int refCount;
        FileStream stream;
        object streamLock = new object();

        public CacheEntry(string sourcePath, string cachePath, DownloadItem item)
        {
            this.sourcePath = sourcePath;
            this.cachePath = cachePath;
            this.item = item;
        }

        /// <summary>The length the placeholder is created with: the download's full size.</summary>
        public long GetLength()
        {
            if (item != null && item.GetFileSize() > 0)
            {
                return item.GetFileSize();
            }
            return File.Exists(sourcePath) ? new FileInfo(sourcePath).Length : 0L;
        }

        /// <summary>The count of open handles on the cached copy.</summary>
        public int GetOpenCount()
        {
            return refCount;
        }

        public int GetRefCount()
        {
            return GetOpenCount();
        }

        /// <summary>Counts an open.</summary>
        public void AddOpen()
        {
            Interlocked.Increment(ref refCount);
        }

        /// <summary>Counts a close.</summary>
        public void RemoveOpen()
        {
            Interlocked.Decrement(ref refCount);
        }

        /// <summary>
        /// Reads count bytes at offset from the source file into buffer, first waiting until every
        /// segment covering the range is written, the download is finished, or playback stopped.
        /// </summary>
        public void Read(byte[] buffer, long offset, int count, ref int bytesRead)
        {
            bytesRead = 0;
            long length = GetLength();
            if (offset >= length)
            {
                return;
            }
            if (offset + count > length)
            {
                count = (int)(length - offset);
            }

            while (!IsRangeWritten(offset, count) && !FileShield.FilterHost.Stopped)
            {
                Thread.Sleep(100);
            }

            lock (streamLock)
            {
                if (stream == null)
                {
                    stream = new FileStream(sourcePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
                }
                stream.Seek(offset, SeekOrigin.Begin);
                int read;
                while (bytesRead < count && (read = stream.Read(buffer, bytesRead, count - bytesRead)) > 0)
                {
                    bytesRead += read;
                }
            }
        }

        /// <summary>The cached copy is a read-only view of the download: writes are not taken.</summary>
        public void Write(byte[] buffer, long offset, int count, ref int bytesWritten)
        {
            bytesWritten = 0;
        }

        /// <summary>
        /// True when written segments cover [offset, offset + count). A written segment holds the
        /// bytes from Start up to End (its yEnc part, End exclusive).
        /// </summary>
        bool IsRangeWritten(long offset, int count)
        {
            if (item == null || item.isFinished || item.isCompleted)
            {
                return true;
            }
            long position = offset;
            long end = offset + count;
            // A copy, since the engine adds and sorts the live list on its own threads.
            Dependency[] segments = item.GetSegments().ToArray();
            while (position < end)
            {
                long next = position;
                foreach (Dependency segment in segments)
                {
                    if (segment.IsWritten && segment.Start <= position && segment.End > position)
                    {
                        next = segment.End;
                        break;
                    }
                }
                if (next == position)
                {
                    return false;
                }
                position = next;
            }
            return true;
        }

        public void Dispose()
        {
            lock (streamLock)
            {
                if (stream != null)
                {
                    stream.Close();
                    stream = null;
                }
            }
        }
    }
}
