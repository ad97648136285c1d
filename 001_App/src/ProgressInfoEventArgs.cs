// Written by the controls part (the grid's Selected event needs ProgressEventHandler) in the download part's
// place; the download part owns this type and may replace it.
using System;

/// <summary>
/// Event data of the global ProgressEventHandler.
/// </summary>
public class ProgressInfoEventArgs : EventArgs
{
}
