using System.Windows.Forms;

/// <summary>
/// The parts of the start that need the crash handler and the main window.
/// </summary>
internal static partial class Program
{
    static partial void InstallCrashHandler()
    {
        new CrashReporter.ExceptionHandler();
    }

    static partial void CreateMainForm(string[] args, ref Form mainForm)
    {
        App.Monitoring.MainForm form = new App.Monitoring.MainForm();
        form.startupArgs = args;
        mainForm = form;
    }
}
