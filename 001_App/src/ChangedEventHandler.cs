/// <summary>
/// Callback signature delivering a sender and an ObservableStateBase instance to each subscriber.
/// </summary>
public delegate void ChangedEventHandler(object sender, ObservableStates.ObservableStateBase e);
