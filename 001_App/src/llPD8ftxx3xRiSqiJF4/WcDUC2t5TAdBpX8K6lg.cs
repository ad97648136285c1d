namespace llPD8ftxx3xRiSqiJF4
{
    /// <summary>
    /// An interface of the embedded browser engine that the browser site (ImagePreviewBox) implements; the engine is a stand-in, so no member is called.
    /// </summary>
    public interface WcDUC2t5TAdBpX8K6lg
    {
    }
}
