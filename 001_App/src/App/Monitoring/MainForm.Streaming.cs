namespace App.Monitoring
{
    // The streaming switch (Settings > streaming): while on, shared jobs are offered to the
    // player as they download; JobDispatcher.DescribeFlags reads it.
    public partial class MainForm
    {
        private static bool streamingEnabled;

        public static bool IsGloballyEnabled()
        {
            return streamingEnabled;
        }

        internal void SetStreamingEnabled(bool value)
        {
            streamingEnabled = value;
        }
    }
}
