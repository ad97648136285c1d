using System.Windows.Forms;

/// <summary>
/// The main window's progress and log window.
/// </summary>
public class LogWriter : Form
{
}
