using System;

/// <summary>
/// The event data of CompletedEventHandler; no caller reads a member of it.
/// </summary>
public class OperationCompletedEventArgs : EventArgs
{
}
