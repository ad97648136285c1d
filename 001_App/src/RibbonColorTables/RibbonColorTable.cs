using System.Drawing;
using Styling4;

namespace RibbonColorTables
{
    /// <summary>The ribbon-wide colours (tabs, separators, glyphs) a ribbon palette gives, per state.</summary>
    public interface RibbonColorTable
    {
        Color GetRibbonBackColor1(RenderContext state);
        Color GetRibbonBackColor2(RenderContext state);
        Color GetRibbonBackColor3(RenderContext state);
        Color GetRibbonBackColor4(RenderContext state);
        Color GetRibbonBackColor5(RenderContext state);
        Color GetRibbonTabSeparatorContextColor(RenderContext state);
        Color GetRibbonContextColor(RenderContext state);
        Color GetRibbonBackground(RenderContext state);
        Color GetRibbonTabFace(RenderContext state);
        Color GetRibbonQATButtonDark(RenderContext state);
        Color GetRibbonQATButtonLight(RenderContext state);
        Color GetRibbonGroupDialogDark(RenderContext state);
        Color GetRibbonGroupDialogLight(RenderContext state);
        Color GetRibbonDropArrowDark(RenderContext state);
        Color GetRibbonDropArrowLight(RenderContext state);
        Color GetRibbonDisabledDark(RenderContext state);
        Color GetRibbonDisabledLight(RenderContext state);
    }
}
