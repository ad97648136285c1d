using System;

/// <summary>
/// Event data of a status change.
/// </summary>
public class StatusEventArgs : EventArgs
{
}
