using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A filter a popup menu asks whether a mouse press outside it is eaten (kept from the window under the
/// mouse) when the press closes the menu; the base eats nothing.
/// </summary>
public class ContextMenu2
{
    public virtual bool DoesMouseDownGetEaten(Message m, Point pt)
    {
        return false;
    }
}
