using System;
using DockingPages;

/// <summary>
/// The selected tab of a workspace cell changed to a page.
/// </summary>
public class PageTabEventArgs : EventArgs
{
    private readonly Page2 page;

    public PageTabEventArgs(Page2 page)
    {
        this.page = page;
    }

    public Page2 GetPage()
    {
        return page;
    }
}
