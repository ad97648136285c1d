using BackgroundProperties;
using BorderStyles;
using ContentStyles2;

namespace CbFlt3Net
{
    /// <summary>An appearance's three parts (background, border, content) and whether it holds only defaults.</summary>
    public interface IAppearance
    {
        IBackgroundStyle BackAppearance { get; }
        SeparatorInfo BorderAppearance { get; }
        ContentHandle ContentAppearance { get; }
        bool IsDefault { get; }
    }
}
