using System;
using System.Drawing;

/// <summary>
/// A button spec on a cell's tab strip (the new-tab button): image, text, tooltip and placement; a click on
/// it raises Click.
/// </summary>
public class SortOrder2
{
    public event EventHandler Click;

    public Image Image { get; set; }

    public string Text { get; set; } = string.Empty;

    public string ToolTipBody { get; set; } = string.Empty;

    public ItemStyle Style { get; set; }

    public bool Visible { get; set; } = true;

    public void PerformClick()
    {
        Click?.Invoke(this, EventArgs.Empty);
    }
}
