using SegmentBar;

namespace Segments
{
    /// <summary>One range of the missing-segments bar: from Offset on, bytes of Kind.</summary>
    public class ConfirmationItem
    {
        public long Offset;
        public SegmentKind Kind;

        public ConfirmationItem(long offset, SegmentKind kind)
        {
            Offset = offset;
            Kind = kind;
        }
    }
}
