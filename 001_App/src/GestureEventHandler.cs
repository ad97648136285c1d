/*
 * Callback signature receiving the sender and a CellControlEventArgs when the delegate is invoked.
 */
using CellControlEvents;

public delegate void GestureEventHandler(object sender, CellControlEventArgs e);
