/// <summary>
/// Callback signature receiving the sender and an OperationCompletedEventArgs when the delegate is
/// invoked.
/// </summary>
public delegate void CompletedEventHandler(object sender, OperationCompletedEventArgs e);
