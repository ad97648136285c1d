/// <summary>
/// The playlist's own state, and the state it reads back from the engine.
/// </summary>
public enum PlaybackState
{
    Stopped,
    Playing,
    Paused,
    Ended,
    Error
}
