namespace EngineCallbackTypes
{
    /// <summary>
    /// The engine event types CallbackRegistry attaches to (the same numbers as
    /// HandlerRegistry.RegistryEntry).
    /// </summary>
    internal enum CallbackEntry
    {
        MediaChanged = 0x100,
        Opening = 0x102,
        Buffering = 0x103,
        Playing = 0x104,
        Paused = 0x105,
        Stopped = 0x106,
        EndReached = 0x109,
        EncounteredError = 0x10A,
        TimeChanged = 0x10B,
        PositionChanged = 0x10C
    }
}
