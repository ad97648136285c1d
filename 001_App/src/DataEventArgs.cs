using System;

/// <summary>
/// The event data of DataEventHandler; no caller reads a member of it.
/// </summary>
public class DataEventArgs : EventArgs
{
}
