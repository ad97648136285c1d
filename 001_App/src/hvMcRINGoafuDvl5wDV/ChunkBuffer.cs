using System.Threading;

namespace hvMcRINGoafuDvl5wDV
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
    }
}
