/*
 * Adds an enabled flag to the bounds event data. Only the active flag reaches the base, so the
 * bounds are always Rectangle.Empty.
 */
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using Ui.Layout;

namespace Ui.Layout.Extras
{
    public class ExtendedBoundsEventArgs:Ui.Layout.BoundsEventArgs
    {
	private bool _enabled;

	public ExtendedBoundsEventArgs(bool active, bool enabled)
	    : base(active)
	{
	    _enabled = enabled;
	}

	public bool GetEnabled()
	{
	    return _enabled;
	}
    }
}
