using System;
using System.Drawing;
using System.Windows.Forms;
using Styling4;

namespace PaletteInterfaces
{
    /// <summary>
    /// What a control asks of the palette it draws with: per element kind and state, the colours, fonts
    /// and metrics; the strip colour table; the glyph images; and the renderer.
    /// </summary>
    public interface BaseRenderer
    {
        PaletteColorTables.ColorTableBase ColorTable { get; }
        Image GetDropDownButtonImage(RenderContext state);
        Image GetCheckBoxImage(bool enabled, CheckState checkState, bool tracking, bool pressed);
        Image GetRadioButtonImage(bool enabled, bool isChecked, bool tracking, bool pressed);
        event EventHandler BasePaletteChanged;
        event EventHandler BaseRendererChanged;

        Layout2.ShortTextResult GetContentImageH(ContentModel2.ContentKind a, Styling4.RenderContext b);
        Layout2.ShortTextResult GetContentImageV(ContentModel2.ContentKind a, Styling4.RenderContext b);
        ImageEffects.ImageEffectKind GetContentImageEffect(ContentModel2.ContentKind a, Styling4.RenderContext b);
        Layout2.ShortTextResult GetContentLongTextV(ContentModel2.ContentKind a, Styling4.RenderContext b);
        Layout2.ShortTextResult GetContentLongTextMultiLineH(ContentModel2.ContentKind a, Styling4.RenderContext b);
        Color GetContentLongTextColor1(ContentModel2.ContentKind a, Styling4.RenderContext b);
        float GetContentLongTextColorAngle(ContentModel2.ContentKind a, Styling4.RenderContext b);
        Image GetContentLongTextImage(ContentModel2.ContentKind a, Styling4.RenderContext b);
        ImageStyles.ImageStyle2 GetContentLongTextImageStyle(ContentModel2.ContentKind a, Styling4.RenderContext b);
        Font GetContentLongTextFont(ContentModel2.ContentKind a, Styling4.RenderContext b);
        Font GetContentLongTextNewFont(ContentModel2.ContentKind a, Styling4.RenderContext b);
        TextLayout.TextHintKind GetContentLongTextHint(ContentModel2.ContentKind a, Styling4.RenderContext b);
        Chrome.BackDrawMode GetContentLongTextMultiLine(ContentModel2.ContentKind a, Styling4.RenderContext b);
        Color GetRibbonBackColor3(RibbonElements.RibbonElement a, Styling4.RenderContext b);
        Color GetRibbonBackColor4(RibbonElements.RibbonElement a, Styling4.RenderContext b);
        Color GetRibbonBackColor5(RibbonElements.RibbonElement a, Styling4.RenderContext b);
        Color GetRibbonTextColor(RibbonParts.RibbonPart a, Styling4.RenderContext b);
        TextTrimming.TrimResult GetContentLongTextTrim(ContentModel2.ContentKind a, Styling4.RenderContext b);
        TextPrefixes.PrefixResult GetContentLongTextPrefix(ContentModel2.ContentKind a, Styling4.RenderContext b);
        Layout2.ShortTextResult GetContentLongTextH(ContentModel2.ContentKind a, Styling4.RenderContext b);
        Color GetBorderColor2(ControlModel.BorderPart a, Styling4.RenderContext b);
        Color GetBackColor2(ElementKinds.BackStyle a, Styling4.RenderContext b);
        Color GetContentImageColorMap(ContentModel2.ContentKind a, Styling4.RenderContext b);
        Color GetContentImageColorTo(ContentModel2.ContentKind a, Styling4.RenderContext b);
        Color GetContentImageColorTransparent(ContentModel2.ContentKind a, Styling4.RenderContext b);
        Styles3.BackColorStyle GetContentShortTextColorStyle(ContentModel2.ContentKind a, Styling4.RenderContext b);
        Alignment.BorderImageAlign GetContentShortTextColorAlign(ContentModel2.ContentKind a, Styling4.RenderContext b);
        float GetContentShortTextColorAngle(ContentModel2.ContentKind a, Styling4.RenderContext b);
        Color GetContentShortTextColor1(ContentModel2.ContentKind a, Styling4.RenderContext b);
        Color GetContentShortTextColor2(ContentModel2.ContentKind a, Styling4.RenderContext b);
        Color GetBackColor1(ElementKinds.BackStyle a, Styling4.RenderContext b);
        Font GetContentShortTextFont(ContentModel2.ContentKind a, Styling4.RenderContext b);
        TextLayout.TextHintKind GetContentShortTextHint(ContentModel2.ContentKind a, Styling4.RenderContext b);
        TextPrefixes.PrefixResult GetContentShortTextPrefix(ContentModel2.ContentKind a, Styling4.RenderContext b);
        float GetBorderColorAngle(ControlModel.BorderPart a, Styling4.RenderContext b);
        int GetBorderWidth(ControlModel.BorderPart a, Styling4.RenderContext b);
        int GetBorderRounding(ControlModel.BorderPart a, Styling4.RenderContext b);
        BorderStyles.CornerStyle GetBorderDrawBorders(ControlModel.BorderPart a, Styling4.RenderContext b);
        Hit.GraphicsHint GetBorderGraphicsHint(ControlModel.BorderPart a, Styling4.RenderContext b);
        Color GetElementColor1(ElementColors.ColorElement a, Styling4.RenderContext b);
        Color GetElementColor2(ElementColors.ColorElement a, Styling4.RenderContext b);
        Color GetElementColor3(ElementColors.ColorElement a, Styling4.RenderContext b);
        Color GetElementColor4(ElementColors.ColorElement a, Styling4.RenderContext b);
        Color GetElementColor5(ElementColors.ColorElement a, Styling4.RenderContext b);
        Styles3.BackColorStyle GetBorderColorStyle(ControlModel.BorderPart a, Styling4.RenderContext b);
        Alignment.BorderImageAlign GetBorderColorAlign(ControlModel.BorderPart a, Styling4.RenderContext b);
        ImageStyles.ImageStyle2 GetBackImageStyle(ElementKinds.BackStyle a, Styling4.RenderContext b);
        Alignment.BorderImageAlign GetBackImageAlign(ElementKinds.BackStyle a, Styling4.RenderContext b);
        Chrome.BackDrawMode GetBorderDraw(ControlModel.BorderPart a, Styling4.RenderContext b);
        Color GetRibbonBackColor1(RibbonElements.RibbonElement a, Styling4.RenderContext b);
        Color GetRibbonBackColor2(RibbonElements.RibbonElement a, Styling4.RenderContext b);
        Color GetContentLongTextColor2(ContentModel2.ContentKind a, Styling4.RenderContext b);
        Styles3.BackColorStyle GetContentLongTextColorStyle(ContentModel2.ContentKind a, Styling4.RenderContext b);
        Alignment.BorderImageAlign GetContentLongTextColorAlign(ContentModel2.ContentKind a, Styling4.RenderContext b);
        Chrome.BackDrawMode GetContentShortTextMultiLine(ContentModel2.ContentKind a, Styling4.RenderContext b);
        TextTrimming.TrimResult GetContentShortTextTrim(ContentModel2.ContentKind a, Styling4.RenderContext b);
        Layout2.ShortTextResult GetContentShortTextH(ContentModel2.ContentKind a, Styling4.RenderContext b);
        Image GetBorderImage(ControlModel.BorderPart a, Styling4.RenderContext b);
        ImageStyles.ImageStyle2 GetBorderImageStyle(ControlModel.BorderPart a, Styling4.RenderContext b);
        Alignment.BorderImageAlign GetBorderImageAlign(ControlModel.BorderPart a, Styling4.RenderContext b);
        Chrome.BackDrawMode GetContentDraw(ContentModel2.ContentKind a, Styling4.RenderContext b);
        Chrome.BackDrawMode GetContentDrawFocus(ContentModel2.ContentKind a, Styling4.RenderContext b);
        Chrome.BackDrawMode GetAllowFormChrome();
        Drawing2.GlyphRenderer GetRenderer();
        Chrome.BackDrawMode GetBackDraw(ElementKinds.BackStyle a, Styling4.RenderContext b);
        Hit.GraphicsHint GetBackGraphicsHint(ElementKinds.BackStyle a, Styling4.RenderContext b);
        Alignment.BorderImageAlign GetContentLongTextImageAlign(ContentModel2.ContentKind a, Styling4.RenderContext b);
        Padding GetContentPadding(ContentModel2.ContentKind a, Styling4.RenderContext b);
        int GetContentAdjacentGap(ContentModel2.ContentKind a, Styling4.RenderContext b);
        int GetMetricInt(Styling4.RenderContext a, Core3.BarSizeMode b);
        Chrome.BackDrawMode GetMetricBool(Styling4.RenderContext a, Resources2.BoolMetricKind b);
        Alignment.BorderImageAlign GetBackColorAlign(ElementKinds.BackStyle a, Styling4.RenderContext b);
        float GetBackColorAngle(ElementKinds.BackStyle a, Styling4.RenderContext b);
        Image GetBackImage(ElementKinds.BackStyle a, Styling4.RenderContext b);
        Layout2.ShortTextResult GetContentShortTextV(ContentModel2.ContentKind a, Styling4.RenderContext b);
        Layout2.ShortTextResult GetContentShortTextMultiLineH(ContentModel2.ContentKind a, Styling4.RenderContext b);
        Image GetContentShortTextImage(ContentModel2.ContentKind a, Styling4.RenderContext b);
        ImageStyles.ImageStyle2 GetContentShortTextImageStyle(ContentModel2.ContentKind a, Styling4.RenderContext b);
        Alignment.BorderImageAlign GetContentShortTextImageAlign(ContentModel2.ContentKind a, Styling4.RenderContext b);
        Color GetBorderColor1(ControlModel.BorderPart a, Styling4.RenderContext b);
        Styles3.BackColorStyle GetBackColorStyle(ElementKinds.BackStyle a, Styling4.RenderContext b);
        Font GetContentShortTextNewFont(ContentModel2.ContentKind a, Styling4.RenderContext b);
        Styles3.BackColorStyle GetRibbonBackColorStyle(RibbonElements.RibbonElement a, Styling4.RenderContext b);
        Color GetRibbonMinimizeBarLight(Styling4.RenderContext a);
        Color GetRibbonTabSeparatorColor(Styling4.RenderContext a);
        Color GetRibbonTabSeparatorContextColor(Styling4.RenderContext a);
        Font GetRibbonTextFont(Styling4.RenderContext a);
        TextLayout.TextHintKind GetRibbonTextHint(Styling4.RenderContext a);
        Color GetRibbonQATButtonDark(Styling4.RenderContext a);
        Color GetRibbonQATButtonLight(Styling4.RenderContext a);
    }
}
