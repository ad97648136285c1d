using System;

namespace BrowserLoadEvents
{
    /// <summary>
    /// The event data of ProgressHandler: the browser has started loading a page. No caller reads a member of it.
    /// </summary>
    public class WCqYmxLjuepdfXvk6ae : EventArgs
    {
    }
}
