/*
 * Describes how a border is drawn, with each setting read separately for a given render context,
 * so an implementer can return different values per context.
 */
namespace BorderStyles;

using System.Drawing;

public interface SeparatorInfo {

    Chrome.BackDrawMode GetBorderDraw(Styling4.RenderContext p0);

    BorderStyles.CornerStyle GetBorderDrawBorders(Styling4.RenderContext p0);

    Hit.GraphicsHint GetBorderGraphicsHint(Styling4.RenderContext p0);

    /// <summary>
    /// Color1 and Color2 are separate values, and the style, alignment and angle that go with them
    /// each come from their own getter.
    /// </summary>
    Color GetBorderColor1(Styling4.RenderContext p0);

    Color GetBorderColor2(Styling4.RenderContext p0);

    Styles3.BackColorStyle GetBorderColorStyle(Styling4.RenderContext p0);

    Alignment.BorderImageAlign GetBorderColorAlign(Styling4.RenderContext p0);

    float GetBorderColorAngle(Styling4.RenderContext p0);

    int GetBorderWidth(Styling4.RenderContext p0);

    int GetBorderRounding(Styling4.RenderContext p0);

    Image GetBorderImage(Styling4.RenderContext p0);

    ImageStyles.ImageStyle2 GetBorderImageStyle(Styling4.RenderContext p0);

    Alignment.BorderImageAlign GetBorderImageAlign(Styling4.RenderContext p0);
}
