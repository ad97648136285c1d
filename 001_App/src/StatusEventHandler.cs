/// <summary>
/// Callback signature with no sender, passing only a StatusKind and a message string.
/// </summary>
public delegate void StatusEventHandler(StatusKind status, string message);
