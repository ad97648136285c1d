/*
 * Delegate type for handlers receiving a sender and column mouse event arguments.
 */
namespace Callbacks2
{
	public delegate void EventCallback(object sender, Grid.MouseEvents.ColumnMouseEventArgs e);
}
