using System.Windows.Forms;
using MenuEntries;

/// <summary>
/// A heading among context menu entries: its text, shown as a label that cannot be chosen.
/// </summary>
public class LabelItem : ListEntry
{
    public string Text { get; set; } = string.Empty;

    public override void AddTo(ToolStripItemCollection strip)
    {
        if (Visible)
            strip.Add(new ToolStripLabel(Text));
    }
}
