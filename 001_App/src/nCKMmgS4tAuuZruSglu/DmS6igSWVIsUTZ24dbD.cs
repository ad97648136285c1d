namespace nCKMmgS4tAuuZruSglu
{
    /// <summary>
    /// A type of a field the browser site (ImagePreviewBox) keeps but never reads; no member is used.
    /// </summary>
    public interface DmS6igSWVIsUTZ24dbD
    {
    }
}
