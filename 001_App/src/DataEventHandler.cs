/// <summary>
/// Callback signature receiving the sender and a DataEventArgs when the delegate is invoked.
/// </summary>
public delegate void DataEventHandler(object sender, DataEventArgs e);
