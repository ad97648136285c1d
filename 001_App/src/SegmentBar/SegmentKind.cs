namespace SegmentBar
{
    /// <summary>Kind of a range in the missing-segments bar.</summary>
    public enum SegmentKind
    {
        Data,
        Archive,
        Missing,
    }
}
