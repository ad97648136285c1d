using BackgroundProperties;
using BorderStyles;
using ContentStyles2;

namespace StyleParts
{
    /// <summary>An element's three style parts: its background, border and content.</summary>
    public interface ComponentBase
    {
        IBackgroundStyle BackgroundInfo { get; }
        SeparatorInfo BorderInfo { get; }
        ContentHandle ContentInfo { get; }
    }
}
