using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Puts a window at its stored place and keeps track of its normal bounds and state while it is moved and
/// resized, so they can be stored again.
/// </summary>
public class WindowAccessor
{
	private readonly Form form;
	private Rectangle bounds;
	private FormWindowState windowState;

	public WindowAccessor(Form form, Rectangle bounds, FormWindowState windowState)
	{
		this.form = form;
		this.bounds = bounds;
		this.windowState = windowState == FormWindowState.Minimized ? FormWindowState.Normal : windowState;
		// A place that lies on no screen (a screen since removed) is not used.
		foreach (Screen screen in Screen.AllScreens)
		{
			if (bounds.Width > 0 && bounds.Height > 0 && screen.WorkingArea.IntersectsWith(bounds))
			{
				form.StartPosition = FormStartPosition.Manual;
				form.Bounds = bounds;
				break;
			}
		}
		form.WindowState = this.windowState;
	}

	/// <summary>The window's bounds in the normal state.</summary>
	public Rectangle Bounds
	{
		get { return bounds; }
	}

	/// <summary>Normal or maximized; never minimized.</summary>
	public FormWindowState WindowState
	{
		get { return windowState; }
	}

	/// <summary>Called when the window moves.</summary>
	public void SavePosition()
	{
		if (form.WindowState == FormWindowState.Normal)
			bounds.Location = form.Location;
	}

	/// <summary>Called when the window is resized.</summary>
	public void SaveBounds()
	{
		if (form.WindowState == FormWindowState.Normal)
			bounds.Size = form.Size;
		if (form.WindowState != FormWindowState.Minimized)
			windowState = form.WindowState;
	}
}
