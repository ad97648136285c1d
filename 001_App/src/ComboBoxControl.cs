using System.Windows.Forms;
using MenuEntries;

/// <summary>
/// A separator line between context menu entries.
/// </summary>
public class ComboBoxControl : ListEntry
{
    public override void AddTo(ToolStripItemCollection strip)
    {
        if (Visible)
            strip.Add(new ToolStripSeparator());
    }
}
