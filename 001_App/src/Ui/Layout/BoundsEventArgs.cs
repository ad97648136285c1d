/*
 * Carries an active flag and a rectangle as event data, set only by the constructors and read back
 * through getter methods.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.Design;
using System.Drawing.Imaging;
using System.ComponentModel.Design;

namespace Ui.Layout
{
    public class BoundsEventArgs:EventArgs
    {
	private bool _active;
	private Rectangle _bounds;

	/// <summary>
	/// Leaves active false and the bounds at the all-zero default rectangle.
	/// </summary>
	public BoundsEventArgs()
	{
	}

	public BoundsEventArgs(bool active)
	    : this(active, Rectangle.Empty)
	{
	}

	public BoundsEventArgs(bool active, Rectangle bounds)
	{
	    _active = active;
	    _bounds = bounds;
	}

	public bool GetActive()
	{
	    return _active;
	}

	public Rectangle GetBounds()
	{
	    return _bounds;
	}
}
}
