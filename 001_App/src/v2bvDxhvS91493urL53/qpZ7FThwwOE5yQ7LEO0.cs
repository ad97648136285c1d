namespace v2bvDxhvS91493urL53
{
    /// <summary>
    /// A type of a field the browser site (ImagePreviewBox) keeps but never reads; no member is used.
    /// </summary>
    public interface qpZ7FThwwOE5yQ7LEO0
    {
    }
}
