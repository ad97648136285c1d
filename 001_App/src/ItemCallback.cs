using System;
using System.Windows.Forms;

/// <summary>
/// A request for a new window: the handler attaches the browser that will show it.
/// </summary>
public class ItemCallback : EventArgs
{
    private Control browser;

    public Control Browser
    {
        get { return browser; }
    }

    public void Attach(Control browser)
    {
        this.browser = browser;
    }
}
