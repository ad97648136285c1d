namespace EnginePlayerStates
{
    /// <summary>
    /// The in-process engine's player state, in the order the engine numbers it (closed/idle first,
    /// error last).
    /// </summary>
    public enum MediaChildList
    {
        Closed,
        Opening,
        Buffering,
        Playing,
        Paused,
        Stopped,
        MediaEnded,
        Error
    }
}
