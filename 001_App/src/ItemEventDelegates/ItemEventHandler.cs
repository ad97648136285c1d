/*
 * Delegate type for handlers receiving a sender and a ColumnRange.
 */
namespace ItemEventDelegates
{
	public delegate void ItemEventHandler(object sender, Grid.Ranges.ColumnRange e);
}
