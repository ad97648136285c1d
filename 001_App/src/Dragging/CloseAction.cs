namespace Dragging
{
    /// <summary>
    /// What a cell's close button does to the page: close (remove) it, or hide it.
    /// </summary>
    public enum CloseAction
    {
        CloseCurrent,
        Hide,
        HidePage
    }
}
