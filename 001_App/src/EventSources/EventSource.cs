namespace EventSources
{
    /// <summary>
    /// The object an input, resize or error event comes from.
    /// </summary>
    public class EventSource
    {
    }
}
