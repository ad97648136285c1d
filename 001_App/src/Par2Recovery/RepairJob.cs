/*
 * Holds the state of one repair attempt: its folder, source file, repair command, attempt index,
 * outcome flags and error text. The constructor sets the defaults and then calls an empty static
 * hook.
 */
namespace Par2Recovery
{
    partial class RepairJob
    {
        public string TargetFolder;
        public string SourceFile;
        public NorriNia.Downloader.Par2Command RepairCommand;
        public int AttemptIndex;
        public bool IsVerified;
        public bool IsRepairNeeded;
        public bool IsSilent;
        public bool IsDone;
        public string DisplayName;
        public string ErrorMessage;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RepairJob()
        {
            Diagnostics2.Startup2.Log();
            // Path and error strings start empty rather than null, while DisplayName is left null.
            TargetFolder = string.Empty;
            SourceFile = string.Empty;
            // The attempt index starts at -1.
            AttemptIndex = -1;
            ErrorMessage = string.Empty;
            Initialize(this);
        }

        // The obfuscator's start-up hook; it has nothing to do.
        private static void Initialize(RepairJob job)
        {
        }
    }
}
