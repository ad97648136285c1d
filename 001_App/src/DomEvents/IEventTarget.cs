namespace DomEvents
{
    /// <summary>
    /// A DOM event target of the browser engine: the browser site adds itself as a listener of named events.
    /// </summary>
    public interface IEventTarget
    {
        void OCqWVlLb6Am(BrowserEngineStrings.DisplayRect type, object listener, bool useCapture);
    }
}
