namespace LnjNNIVFjOCoF0pHADH
{
    /// <summary>Kind of a range in the missing-segments bar.</summary>
    public enum SegmentKind
    {
        Data,
        Archive,
        Missing,
    }
}
