using BackgroundProperties;
using BorderStyles;

namespace Backgrounds
{
    /// <summary>An element's background and border, as a source other styles inherit from.</summary>
    public interface Edge
    {
        IBackgroundStyle BackgroundInfo { get; }
        SeparatorInfo BorderInfo { get; }
    }
}
