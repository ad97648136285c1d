namespace QHjoY6SfdGbi5MmbgJ6
{
    /// <summary>
    /// A COM parameter type of the browser engine; the engine is a stand-in, so no member is called.
    /// </summary>
    public interface YuK00LSgpDo0CK5wTv7
    {
    }
}
