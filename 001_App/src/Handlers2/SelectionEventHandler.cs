/*
 * Callback signature receiving the sender and a CellEditingEventArgs when the delegate is invoked.
 */
namespace Handlers2
{
    using CellEditEvents;

    public delegate void SelectionEventHandler(object sender, CellEditingEventArgs e);
}
