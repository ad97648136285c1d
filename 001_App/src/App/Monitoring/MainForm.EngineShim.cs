namespace App.Monitoring
{
    // BUILD SHIM, to be deleted when MainForm.cs and MainForm.3.cs enter the build: those pieces
    // declare these members for real (PauseUntil, ApplySpeedLimit, IsLocked). Until then DialogText,
    // which the download queue uses, and FileShield.FilterHost bind to these copies, so the download
    // engine can build and be tested behind the activation check while the main window does not
    // build yet.
    public partial class MainForm
    {
        internal System.DateTime PauseUntil;

        public static bool IsLocked;

        public void ApplySpeedLimit(long limit)
        {
        }
    }
}
