/// <summary>
/// Its data is ObservableStateBase, not an EventArgs type.
/// </summary>
public delegate void ChangedEventHandler(object sender, P0ftquL7Q5Ljwp6rqiB.ObservableStateBase e);
