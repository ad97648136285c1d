using System.Globalization;
using System.Threading;

namespace EngineSettings
{
    /// <summary>
    /// Engine-wide patterns and thread settings: the part-file pattern, the culture the engine's
    /// threads run in, how many listener threads a job starts and their priorities.
    /// </summary>
    public static class MatchPatterns
    {
        /// <summary>Names of split parts (".001", ".002", ...).</summary>
        public static string PartPattern = @"\.\d{3}$";

        /// <summary>The same pattern, as the playlist's matcher reads it.</summary>
        public static string hlKqxUWa91 = PartPattern;

        public static CultureInfo Culture = CultureInfo.CurrentCulture;

        /// <summary>Listener threads per job.</summary>
        public static int O2Rqk190OM = 1;

        /// <summary>Priority of the listener threads.</summary>
        public static ThreadPriority FooqFMPldq = ThreadPriority.Normal;

        /// <summary>Priority of the connection workers.</summary>
        public static ThreadPriority evOqqx3tIH = ThreadPriority.BelowNormal;
    }
}
