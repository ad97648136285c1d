namespace EngineChoice
{
    /// <summary>
    /// The engine choice: Internal plays in this process, External in the player process; Default
    /// leaves the choice to the playlist, which turns it into one of the two.
    /// </summary>
    public enum MirrorSettings
    {
        Default,
        Internal,
        External
    }
}
