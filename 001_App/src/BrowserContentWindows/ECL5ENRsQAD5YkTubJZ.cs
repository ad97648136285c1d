namespace BrowserContentWindows
{
    /// <summary>
    /// The content window of the browser object, which hands out the target of its DOM events.
    /// </summary>
    public interface ECL5ENRsQAD5YkTubJZ
    {
        DomEvents.IEventTarget KyiWE4K3FJW();
    }
}
