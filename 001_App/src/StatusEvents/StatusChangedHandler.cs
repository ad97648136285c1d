/*
 * Event signature for status changes, carrying StatusChangedEventArgs.
 */
using System.Windows.Forms;

namespace StatusEvents
{
    public delegate void StatusChangedHandler(object sender, CellSpanEvents.StatusChangedEventArgs e);
}
