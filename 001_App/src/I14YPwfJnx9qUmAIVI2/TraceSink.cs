namespace I14YPwfJnx9qUmAIVI2
{
    /// <summary>
    /// Per-job trace log; nothing reads it back, so entries are dropped.
    /// </summary>
    public class TraceSink
    {
        public enum Info2
        {
            Settings,
        }

        public void f0iIOToFrB(Info2 level, string text)
        {
        }
    }
}
