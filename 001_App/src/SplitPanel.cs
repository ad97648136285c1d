using System.Windows.Forms;
using MsYsnmaK9Rxm0mmVLoL;

/// <summary>
/// A context menu entry the archive list creates but never adds to its menu; it adds no strip item.
/// </summary>
public class SplitPanel : ListEntry
{
    public override void AddTo(ToolStripItemCollection strip)
    {
    }
}
