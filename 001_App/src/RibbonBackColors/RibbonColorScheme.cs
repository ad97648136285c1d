using System.Drawing;
using Styling4;
using Styles3;

namespace RibbonBackColors
{
    /// <summary>The back colours of one ribbon element, per state.</summary>
    public interface RibbonColorScheme
    {
        BackColorStyle GetRibbonBackColorStyle(RenderContext state);
        Color GetRibbonBackColor1(RenderContext state);
        Color GetRibbonBackColor2(RenderContext state);
        Color GetRibbonBackColor3(RenderContext state);
        Color GetRibbonBackColor4(RenderContext state);
        Color GetRibbonBackColor5(RenderContext state);
        Color GetRibbonTextColor(RenderContext state);
    }
}
