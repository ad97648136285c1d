/*
 * Delegate type for handlers receiving a sender and DimensionsChangedArgs.
 */
namespace ProgressEventDelegates
{
	public delegate void LoadHandler(object sender, SizeModels.DimensionsChangedArgs e);
}
