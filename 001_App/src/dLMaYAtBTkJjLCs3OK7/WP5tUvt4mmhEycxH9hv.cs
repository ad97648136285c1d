namespace dLMaYAtBTkJjLCs3OK7
{
    /// <summary>
    /// An interface of the embedded browser engine that the browser site (ImagePreviewBox) implements; the engine is a stand-in, so no member is called.
    /// </summary>
    public interface WP5tUvt4mmhEycxH9hv
    {
    }
}
