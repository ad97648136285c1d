namespace BrowserLoadFlags
{
    /// <summary>
    /// How the browser loads an address; the default is a plain load.
    /// </summary>
    public enum LNMxcLLxk5pGbLwxBy4 : uint
    {
        None = 0
    }
}
