namespace dKnxUrLycQA8SP7KlFM
{
    /// <summary>
    /// An interface of the embedded browser engine that the browser site (ImagePreviewBox) implements; the engine is a stand-in, so no member is called.
    /// </summary>
    public interface X7ym2RLfn9UHoQe8gWk
    {
    }
}
