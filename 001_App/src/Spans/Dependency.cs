using Downloads;

namespace Spans
{
    /// <summary>
    /// One segment of a file: one article on the news server, named by its message-id. Once
    /// fetched, its decoded bytes wait in FilePath until the file's writer appends them.
    /// </summary>
    public class Dependency
    {
        public DownloadItem Item;
        public string MessageId;
        public long Size;
        public long Number;
        public long Start;
        public long End;
        public long Remaining;
        public string FilePath;
        public EntryState State;
        public bool IsWritten;
        public bool IsTaken;
        public bool IsPromoted;
        public bool cancel;
        private int index;

        public Dependency(DownloadItem item, string messageId, long bytes, long number)
        {
            Item = item;
            MessageId = messageId;
            Size = bytes;
            Number = number;
            Remaining = bytes;
            End = bytes;
        }

        /// <summary>Bytes of the article as the NZB gives them.</summary>
        public long Length { get { return Size; } }

        /// <summary>The segment's number in its file (1 for the first).</summary>
        public long Index { get { return Number; } }

        /// <summary>The file this segment belongs to.</summary>
        public DownloadItem job { get { return Item; } }

        /// <summary>Position of the segment in the job's segment list.</summary>
        public int GetIndex() { return index; }

        public void SetIndex(int value) { index = value; }
    }
}
