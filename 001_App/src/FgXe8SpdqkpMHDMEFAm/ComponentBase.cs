using ContentModel2;
using ControlModel;
using ElementKinds;

namespace FgXe8SpdqkpMHDMEFAm
{
    /// <summary>An appearance that takes its three style keys (background, border, content) at once.</summary>
    public interface ComponentBase
    {
        void SetStyles(BackStyle backStyle, BorderPart borderPart, ContentKind contentKind);
    }
}
