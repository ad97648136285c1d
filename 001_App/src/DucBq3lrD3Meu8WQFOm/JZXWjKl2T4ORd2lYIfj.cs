namespace DucBq3lrD3Meu8WQFOm
{
    /// <summary>
    /// A COM parameter type of the browser engine; the engine is a stand-in, so no member is called.
    /// </summary>
    public interface JZXWjKl2T4ORd2lYIfj
    {
    }
}
