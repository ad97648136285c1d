using System;
using System.IO;
using System.Runtime.CompilerServices;
using Downloads;
using Extraction;

namespace Storage.Streams
{
    /// <summary>
    /// Stream over the target file that pulls source part files into itself, feeding each newly
    /// written chunk to the item's extractor when one is set.
    /// </summary>
    internal sealed class CopyingFileStream : FileStream
    {
        public string DisplayName;

        private DownloadItem downloadItem;

        /// <summary>Opens the target file of item; DisplayName is the path it was opened with.</summary>
        public CopyingFileStream(string path, FileMode mode, DownloadItem item)
            : base(path, mode, FileAccess.ReadWrite, FileShare.ReadWrite)
        {
            DisplayName = path;
            downloadItem = item;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public long AppendFile(string path, bool deleteSource = true)
        {
            long total = 0L;

            if (downloadItem.fileLockHandle == null && downloadItem.dispatcher.ExtractWhileDownloading)
            {
                downloadItem.fileLockHandle = new FileExtractor(downloadItem);
            }

            FileOptions options;
            if (deleteSource)
            {
                // With DeleteOnClose the source part is removed when the using block closes it, so
                // no separate delete is needed here.
                options = FileOptions.DeleteOnClose | FileOptions.SequentialScan;
            }
            else
            {
                options = FileOptions.SequentialScan;
            }

            using (FileStream source = new SegmentJoining.SourceFileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read, 409600, options))
            {
                // Parts are always appended after the current end, whatever the position was
                // before the call.
                base.Seek(0L, SeekOrigin.End);
                byte[] buffer = new byte[409600];
                int count;
                while ((count = source.Read(buffer, 0, 409600)) > 0)
                {
                    total += count;
                    Write(buffer, 0, count);
                    // The extractor may move the stream position, so it is saved and restored to
                    // keep the next chunk going right after this one.
                    if (downloadItem.fileLockHandle != null)
                    {
                        long position = Position;
                        downloadItem.fileLockHandle.ExtractFile(this, count);
                        Position = position;
                    }
                }
            }
            return total;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public long ExtractRange(string path, long offset, long end)
        {
            long total = 0L;

            // Rejects an empty or reversed range only when offset is positive; with offset zero
            // any end passes.
            if (end <= offset && offset > 0L)
            {
                throw new ArgumentException(Resources2.ResourceStrings.GetString2(49726));
            }

            if (downloadItem != null && downloadItem.fileLockHandle == null && downloadItem.dispatcher.ExtractWhileDownloading)
            {
                downloadItem.fileLockHandle = new FileExtractor(downloadItem);
            }

            using (FileStream source = new SegmentJoining.SourceFileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read, 2048, FileOptions.SequentialScan))
            {
                // Unlike AppendFile, this overwrites from offset, and end never limits how much is
                // written.
                Seek(offset, SeekOrigin.Begin);
                byte[] buffer = new byte[409600];
                int count;
                while ((count = source.Read(buffer, 0, 409600)) > 0)
                {
                    total += count;
                    Write(buffer, 0, count);
                    if (downloadItem != null && downloadItem.fileLockHandle != null)
                    {
                        long position = Position;
                        downloadItem.fileLockHandle.ExtractFile(this, count);
                        Position = position;
                    }
                }
            }

            // Failure to delete the source part is ignored, so the copied byte count is still
            // returned.
            try
            {
                if (!SegmentLinks.LinkFileReader.L6XIShtJof(path) && File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch
            {
            }
            return total;
        }
    }
}
