using System;
using System.ComponentModel;
using System.Drawing;

/// <summary>
/// A command several menu items can share: its text and enabled state show on every item bound to it,
/// and choosing any of them raises Execute.
/// </summary>
public class ActionCommand : Component
{
    public event EventHandler Execute;

    public string Text { get; set; } = string.Empty;

    public string ExtraText { get; set; } = string.Empty;

    public Image Image { get; set; }

    public bool Enabled { get; set; } = true;

    public bool Checked { get; set; }

    public object Tag { get; set; }

    public void PerformExecute()
    {
        if (Enabled)
            Execute?.Invoke(this, EventArgs.Empty);
    }
}
