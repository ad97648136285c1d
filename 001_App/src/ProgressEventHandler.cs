/// <summary>
/// Callback signature receiving the sender and a ProgressInfoEventArgs when the delegate is
/// invoked.
/// </summary>
public delegate void ProgressEventHandler(object sender, ProgressInfoEventArgs e);
