/*
 * EditorBrowsable Never hides this delegate from IntelliSense completion lists.
 */
using System.ComponentModel;

namespace StatusEventDelegates
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	public delegate void StatusChangedHandler(object sender, StatusEventArgs e);
}
