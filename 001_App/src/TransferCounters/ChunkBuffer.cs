using System.Threading;

namespace TransferCounters
{
    /// <summary>
    /// Byte and article counters one job or stream keeps; the main window's speed monitor adds to
    /// bytesReceived as workers report what they read.
    /// </summary>
    public class ChunkBuffer
    {
        public long Value;
        public long bytesReceived;

        public void Add(int count)
        {
            Interlocked.Add(ref Value, count);
        }

        /// <summary>Bytes read and written since the list last folded them into the totals.</summary>
        public long _bytesDownloaded;
        public long _bytesWritten;

        private ChunkBuffer currentSpeed, averageSpeed, bytesDownloaded, bytesWritten;

        /// <summary>The job's rates (bytes per second) and running byte totals, each one counter.</summary>
        public ChunkBuffer CurrentSpeed { get { return currentSpeed ?? (currentSpeed = new ChunkBuffer()); } }
        public ChunkBuffer AverageSpeed { get { return averageSpeed ?? (averageSpeed = new ChunkBuffer()); } }
        public ChunkBuffer BytesDownloaded { get { return bytesDownloaded ?? (bytesDownloaded = new ChunkBuffer()); } }
        public ChunkBuffer BytesWritten { get { return bytesWritten ?? (bytesWritten = new ChunkBuffer()); } }

        public float GetValue()
        {
            return Interlocked.Read(ref Value);
        }

        public void AddBytes(long count)
        {
            Interlocked.Add(ref Value, count);
        }
    }
}
