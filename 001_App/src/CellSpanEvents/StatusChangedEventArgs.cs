using System;

#nullable disable
namespace CellSpanEvents;

/// <summary>
/// Event data of the grid's status notification.
/// </summary>
public class StatusChangedEventArgs : EventArgs
{
}
