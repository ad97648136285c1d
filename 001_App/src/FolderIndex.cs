using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// The docking manager: the controls it docks and the side it docks them to.
/// </summary>
public class FolderIndex
{
    private readonly List<Control> controls = new List<Control>();
    private readonly Panel layout = new Panel();

    public Drawing2.DockPosition DockPosition { get; set; }

    /// <summary>
    /// The panel the docked controls are laid out on; its Dock is the side they dock to.
    /// </summary>
    public Control GetLayout()
    {
        return layout;
    }

    public IList<Control> GetControls()
    {
        return controls;
    }
}
