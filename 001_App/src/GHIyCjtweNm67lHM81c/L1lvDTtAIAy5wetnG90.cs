namespace GHIyCjtweNm67lHM81c
{
    /// <summary>
    /// An interface of the embedded browser engine that the browser site (ImagePreviewBox) implements; the engine is a stand-in, so no member is called.
    /// </summary>
    public interface L1lvDTtAIAy5wetnG90
    {
    }
}
