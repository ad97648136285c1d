using System;
using DockingPages;

/// <summary>
/// A page was added to a cell of the workspace.
/// </summary>
public class PageAddedEventArgs : EventArgs
{
    private readonly Page2 page;
    private readonly BrowserPage cell;

    public PageAddedEventArgs(Page2 page, BrowserPage cell)
    {
        this.page = page;
        this.cell = cell;
    }

    public Page2 GetPage()
    {
        return page;
    }

    public BrowserPage GetCell()
    {
        return cell;
    }
}
