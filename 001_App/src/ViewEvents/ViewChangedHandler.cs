/*
 * Event signature for view changes, carrying selection-change arguments.
 */
using System.Windows.Forms;

namespace ViewEvents
{
    public delegate void ViewChangedHandler(object sender, Grid.SelectionEvents.SelectionChangedEventArgs e);
}
