/*
 * Single check of whether a control may be placed, given a message and two ints.
 */
using System.Windows.Forms;

namespace ControlPlacement
{
    public interface IControlPlacement
    {
        bool CanPlace(Control p0, Messaging2.WindowMessage p1, int p2, int p3);
    }
}
