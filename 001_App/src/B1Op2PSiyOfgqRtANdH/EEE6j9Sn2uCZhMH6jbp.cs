namespace B1Op2PSiyOfgqRtANdH
{
    /// <summary>
    /// A COM parameter type of the browser engine; the engine is a stand-in, so no member is called.
    /// </summary>
    public interface EEE6j9Sn2uCZhMH6jbp
    {
    }
}
