namespace Rcovb9rSlnsVP6UFwoI
{
    /// <summary>
    /// A COM parameter type of the browser engine; the engine is a stand-in, so no member is called.
    /// </summary>
    public interface lWEqrvrRb8MZmao0Jff
    {
    }
}
