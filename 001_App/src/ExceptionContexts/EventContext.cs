namespace ExceptionContexts
{
    /// <summary>
    /// The context an ExceptionEventArgs carries beside its sender and exception; callers only store and
    /// hand it on.
    /// </summary>
    public class EventContext
    {
    }
}
