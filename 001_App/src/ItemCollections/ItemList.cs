namespace ItemCollections
{
    /// <summary>
    /// A list the browser site (ImagePreviewBox) keeps in a field but never reads; no member is used.
    /// </summary>
    public class ItemList
    {
    }
}
