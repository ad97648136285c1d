using System;
using System.Windows.Forms;
using InstanceMessaging;

/// <summary>
/// The program's start: the crash handler first, then the hand-off to an instance that already
/// runs, then the main window with the start arguments.
/// </summary>
internal static partial class Program
{
    [STAThread]
    private static void Main(string[] args)
    {
        // Unhandled exceptions of any thread reach the crash dialog from here on.
        InstallCrashHandler();

        // Single instance: a running instance listens on the copy-data channel; it gets the
        // arguments (files to queue, options) and this process ends.
        if (CopyDataReceiver.Send(Resources2.ResourceStrings.GetString2(44814), args))
        {
            return;
        }

        Application.EnableVisualStyles();
        Form mainForm = null;
        CreateMainForm(args, ref mainForm);
        if (mainForm != null)
        {
            Application.Run(mainForm);
        }
    }

    /// <summary>Creates CrashReporter.ExceptionHandler, which hooks the thread and domain exceptions (Program.Start.cs).</summary>
    static partial void InstallCrashHandler();

    /// <summary>Creates App.Monitoring.MainForm with the start arguments (Program.Start.cs).</summary>
    static partial void CreateMainForm(string[] args, ref Form mainForm);
}
