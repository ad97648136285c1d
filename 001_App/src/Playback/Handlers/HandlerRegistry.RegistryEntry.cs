namespace Playback.Handlers
{
    internal partial class HandlerRegistry
    {
        /// <summary>
        /// The engine's event types (the first field of an engine event, see VariantUnion); the
        /// values are the engine library's own numbers for its player events.
        /// </summary>
        internal enum RegistryEntry
        {
            MediaChanged = 0x100,
            NothingSpecial = 0x101,
            Opening = 0x102,
            Buffering = 0x103,
            Playing = 0x104,
            Paused = 0x105,
            Stopped = 0x106,
            Forward = 0x107,
            Backward = 0x108,
            EndReached = 0x109,
            EncounteredError = 0x10A,
            TimeChanged = 0x10B,
            PositionChanged = 0x10C,
            SeekableChanged = 0x10D,
            PausableChanged = 0x10E,
            TitleChanged = 0x10F,
            SnapshotTaken = 0x110,
            LengthChanged = 0x111
        }
    }
}
