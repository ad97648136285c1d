namespace S6xuiuGgITDa3aJd3B8k
{
    /// <summary>
    /// The object an input, resize or error event comes from.
    /// </summary>
    public class EventSource
    {
    }
}
