namespace qPOY3VRcEIa0Yn7LnwJ
{
    /// <summary>
    /// A DOM event target of the browser engine: the browser site adds itself as a listener of named events.
    /// </summary>
    public interface IEventTarget
    {
        void OCqWVlLb6Am(BEOOZc8FVL8tgvASKTV.DisplayRect type, object listener, bool useCapture);
    }
}
