namespace Rj8KjfDD6oUFn6GIVM0
{
    /// <summary>
    /// A type of a field the browser site (ImagePreviewBox) keeps but never reads; no member is used.
    /// </summary>
    public interface O5ZPVALV0tnahTbgbk3
    {
    }
}
