using System.Windows.Forms;
using MenuEntries;

/// <summary>
/// A context menu entry the archive list creates but never adds to its menu; it adds no strip item.
/// </summary>
public class SplitPanel : ListEntry
{
    public override void AddTo(ToolStripItemCollection strip)
    {
    }
}
