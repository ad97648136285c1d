using System;

/// <summary>
/// A cell joined the workspace; the handler sets it up.
/// </summary>
public class PageEventArgs : EventArgs
{
    private readonly BrowserPage host;

    public PageEventArgs(BrowserPage host)
    {
        this.host = host;
    }

    public BrowserPage GetHost()
    {
        return host;
    }
}
