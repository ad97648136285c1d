namespace m1IiIjS5cAWfiduwGp8
{
    /// <summary>
    /// A type of a field the browser site (ImagePreviewBox) keeps but never reads; no member is used.
    /// </summary>
    public interface Lx9kunSBXiuoQlWp2Mh
    {
    }
}
