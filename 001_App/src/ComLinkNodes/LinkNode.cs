namespace ComLinkNodes
{
    /// <summary>
    /// A COM parameter type of the browser engine; the engine is a stand-in, so no member is called.
    /// </summary>
    public interface LinkNode
    {
    }
}
