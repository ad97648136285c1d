using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// The docking manager: the controls it docks and the side it docks them to.
/// </summary>
public class FolderIndex
{
    private readonly List<Control> controls = new List<Control>();

    public Drawing2.DockPosition DockPosition { get; set; }

    public FolderIndex GetLayout()
    {
        return this;
    }

    public IList<Control> GetControls()
    {
        return controls;
    }
}
