/*
 * Abstract Stream base that binds a DownloadItem, caches its segment span as a length, and holds a
 * public ChunkBuffer plus a protected cursor for subclasses.
 */
namespace Streams2
{
    using Resources2;
    using TransferCounters;
    using Downloads;
    using System;
    using System.IO;

    internal abstract class StreamWrapper : Stream
    {
        public ChunkBuffer Staging = new ChunkBuffer();
        protected long Cursor;
        private DownloadItem source;
        private long cachedLength;

        public StreamWrapper(DownloadItem item)
        {
            this.SetSource(item);
            this.SetCachedLength(item.GetSegmentSpan());
            // A zero span throws with the item's file name, but a negative span is accepted.
            if (this.GetCachedLength() == 0L)
            {
                throw new Exception(string.Format(ResourceStrings.GetString2(50246), item.GetFileName()));
            }
        }

        public int ComputeChunkSize()
        {
            int num = 10;
            if (this.GetCachedLength() > 0L)
            {
                // 0xa00000 is 10,485,760, divided by the length and truncated: a length of
                // 1,048,576 gives 10, and any length above 10,485,760 gives 0.
                num = (int)(0xa00000L / this.GetCachedLength());
            }
            return num;
        }

        public DownloadItem GetSource()
        {
            return this.source;
        }

        public void SetSource(DownloadItem value)
        {
            this.source = value;
        }

        public long GetCachedLength()
        {
            return this.cachedLength;
        }

        public void SetCachedLength(long value)
        {
            this.cachedLength = value;
        }
    }
}
