namespace ComItemCollections
{
    /// <summary>
    /// The item collection the browser engine's range and view interfaces return (DomRanges.ConnectionPoint,
    /// ComDataObjects.DocumentHandle, ShellViewInterop.IWindowBase, IDocumentView). The engine is a
    /// stand-in, so no caller reads a member of it.
    /// </summary>
    public class ItemCollection
    {
    }
}
