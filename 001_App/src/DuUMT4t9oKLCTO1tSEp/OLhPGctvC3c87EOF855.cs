namespace DuUMT4t9oKLCTO1tSEp
{
    /// <summary>
    /// A parameter type of the browser engine interfaces; the engine is a stand-in, so no member is called.
    /// </summary>
    public interface OLhPGctvC3c87EOF855
    {
    }
}
