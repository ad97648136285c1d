namespace JobTracing
{
    /// <summary>
    /// Per-job trace log; nothing reads it back, so entries are dropped.
    /// </summary>
    public class TraceSink
    {
        public enum Info2
        {
            Settings,
            Cancelled,
        }

        public void f0iIOToFrB(Info2 level, string text)
        {
        }

        /// <summary>The job's scheduling ends for the given reason; the log keeps nothing.</summary>
        public void Abort(Info2 reason)
        {
            f0iIOToFrB(reason, reason.ToString());
        }
    }
}
