namespace qSd8TnLmiF3j1QEvyWG
{
    /// <summary>
    /// An interface of the embedded browser engine that the browser site (ImagePreviewBox) implements; the engine is a stand-in, so no member is called.
    /// </summary>
    public interface QRpkUWLEops46Mtu58j
    {
    }
}
