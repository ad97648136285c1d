namespace ComInputEvents
{
    /// <summary>
    /// A parameter type of the browser engine interfaces; the engine is a stand-in, so no member is called.
    /// </summary>
    public interface InputEvent
    {
    }
}
