// The grid's Selected event (CellGridView) is a ProgressEventHandler.
using System;

/// <summary>
/// Event data of the global ProgressEventHandler.
/// </summary>
public class ProgressInfoEventArgs : EventArgs
{
}
