using System;
using System.Drawing;
using System.Windows.Forms;
using PaletteInterfaces;

namespace Eventing
{
    /// <summary>
    /// A palette that passes every request on to another (its target). Subclasses override the few
    /// values they change and leave the rest to the target.
    /// </summary>
    public class RenderArgs : BaseRenderer
    {
        private BaseRenderer target;

        public RenderArgs()
        {
        }

        public RenderArgs(BaseRenderer target)
        {
            this.target = target;
        }

        /// <summary>The palette requests go on to.</summary>
        public BaseRenderer Target
        {
            get { return target; }
        }

        public virtual void SetTarget(BaseRenderer value)
        {
            target = value;
        }

        public virtual PaletteColorTables.ColorTableBase ColorTable
        {
            get { return target == null ? null : target.ColorTable; }
        }

        public event EventHandler BasePaletteChanged
        {
            add { if (target != null) target.BasePaletteChanged += value; }
            remove { if (target != null) target.BasePaletteChanged -= value; }
        }

        public event EventHandler BaseRendererChanged
        {
            add { if (target != null) target.BaseRendererChanged += value; }
            remove { if (target != null) target.BaseRendererChanged -= value; }
        }

        public virtual Image GetDropDownButtonImage(Styling4.RenderContext state)
        {
            return target == null ? null : target.GetDropDownButtonImage(state);
        }

        public virtual Image GetCheckBoxImage(bool enabled, CheckState checkState, bool tracking, bool pressed)
        {
            return target == null ? null : target.GetCheckBoxImage(enabled, checkState, tracking, pressed);
        }

        public virtual Image GetRadioButtonImage(bool enabled, bool isChecked, bool tracking, bool pressed)
        {
            return target == null ? null : target.GetRadioButtonImage(enabled, isChecked, tracking, pressed);
        }

        public virtual Layout2.ShortTextResult GetContentImageH(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? default(Layout2.ShortTextResult) : target.GetContentImageH(a, b);
        }

        public virtual Layout2.ShortTextResult GetContentImageV(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? default(Layout2.ShortTextResult) : target.GetContentImageV(a, b);
        }

        public virtual ImageEffects.ImageEffectKind GetContentImageEffect(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? default(ImageEffects.ImageEffectKind) : target.GetContentImageEffect(a, b);
        }

        public virtual Layout2.ShortTextResult GetContentLongTextV(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? default(Layout2.ShortTextResult) : target.GetContentLongTextV(a, b);
        }

        public virtual Layout2.ShortTextResult GetContentLongTextMultiLineH(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? default(Layout2.ShortTextResult) : target.GetContentLongTextMultiLineH(a, b);
        }

        public virtual Color GetContentLongTextColor1(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? Color.Empty : target.GetContentLongTextColor1(a, b);
        }

        public virtual float GetContentLongTextColorAngle(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? -1f : target.GetContentLongTextColorAngle(a, b);
        }

        public virtual Image GetContentLongTextImage(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? null : target.GetContentLongTextImage(a, b);
        }

        public virtual ImageStyles.ImageStyle2 GetContentLongTextImageStyle(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? default(ImageStyles.ImageStyle2) : target.GetContentLongTextImageStyle(a, b);
        }

        public virtual Font GetContentLongTextFont(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? null : target.GetContentLongTextFont(a, b);
        }

        public virtual Font GetContentLongTextNewFont(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? null : target.GetContentLongTextNewFont(a, b);
        }

        public virtual TextLayout.TextHintKind GetContentLongTextHint(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? default(TextLayout.TextHintKind) : target.GetContentLongTextHint(a, b);
        }

        public virtual Chrome.BackDrawMode GetContentLongTextMultiLine(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? default(Chrome.BackDrawMode) : target.GetContentLongTextMultiLine(a, b);
        }

        public virtual Color GetRibbonBackColor3(RibbonElements.RibbonElement a, Styling4.RenderContext b)
        {
            return target == null ? Color.Empty : target.GetRibbonBackColor3(a, b);
        }

        public virtual Color GetRibbonBackColor4(RibbonElements.RibbonElement a, Styling4.RenderContext b)
        {
            return target == null ? Color.Empty : target.GetRibbonBackColor4(a, b);
        }

        public virtual Color GetRibbonBackColor5(RibbonElements.RibbonElement a, Styling4.RenderContext b)
        {
            return target == null ? Color.Empty : target.GetRibbonBackColor5(a, b);
        }

        public virtual Color GetRibbonTextColor(RibbonParts.RibbonPart a, Styling4.RenderContext b)
        {
            return target == null ? Color.Empty : target.GetRibbonTextColor(a, b);
        }

        public virtual TextTrimming.TrimResult GetContentLongTextTrim(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? default(TextTrimming.TrimResult) : target.GetContentLongTextTrim(a, b);
        }

        public virtual TextPrefixes.PrefixResult GetContentLongTextPrefix(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? default(TextPrefixes.PrefixResult) : target.GetContentLongTextPrefix(a, b);
        }

        public virtual Layout2.ShortTextResult GetContentLongTextH(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? default(Layout2.ShortTextResult) : target.GetContentLongTextH(a, b);
        }

        public virtual Color GetBorderColor2(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return target == null ? Color.Empty : target.GetBorderColor2(a, b);
        }

        public virtual Color GetBackColor2(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            return target == null ? Color.Empty : target.GetBackColor2(a, b);
        }

        public virtual Color GetContentImageColorMap(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? Color.Empty : target.GetContentImageColorMap(a, b);
        }

        public virtual Color GetContentImageColorTo(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? Color.Empty : target.GetContentImageColorTo(a, b);
        }

        public virtual Color GetContentImageColorTransparent(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? Color.Empty : target.GetContentImageColorTransparent(a, b);
        }

        public virtual Styles3.BackColorStyle GetContentShortTextColorStyle(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? default(Styles3.BackColorStyle) : target.GetContentShortTextColorStyle(a, b);
        }

        public virtual Alignment.BorderImageAlign GetContentShortTextColorAlign(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? default(Alignment.BorderImageAlign) : target.GetContentShortTextColorAlign(a, b);
        }

        public virtual float GetContentShortTextColorAngle(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? -1f : target.GetContentShortTextColorAngle(a, b);
        }

        public virtual Color GetContentShortTextColor1(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? Color.Empty : target.GetContentShortTextColor1(a, b);
        }

        public virtual Color GetContentShortTextColor2(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? Color.Empty : target.GetContentShortTextColor2(a, b);
        }

        public virtual Color GetBackColor1(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            return target == null ? Color.Empty : target.GetBackColor1(a, b);
        }

        public virtual Font GetContentShortTextFont(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? null : target.GetContentShortTextFont(a, b);
        }

        public virtual TextLayout.TextHintKind GetContentShortTextHint(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? default(TextLayout.TextHintKind) : target.GetContentShortTextHint(a, b);
        }

        public virtual TextPrefixes.PrefixResult GetContentShortTextPrefix(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? default(TextPrefixes.PrefixResult) : target.GetContentShortTextPrefix(a, b);
        }

        public virtual float GetBorderColorAngle(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return target == null ? -1f : target.GetBorderColorAngle(a, b);
        }

        public virtual int GetBorderWidth(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return target == null ? -1 : target.GetBorderWidth(a, b);
        }

        public virtual int GetBorderRounding(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return target == null ? -1 : target.GetBorderRounding(a, b);
        }

        public virtual BorderStyles.CornerStyle GetBorderDrawBorders(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return target == null ? default(BorderStyles.CornerStyle) : target.GetBorderDrawBorders(a, b);
        }

        public virtual Hit.GraphicsHint GetBorderGraphicsHint(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return target == null ? default(Hit.GraphicsHint) : target.GetBorderGraphicsHint(a, b);
        }

        public virtual Color GetElementColor1(ElementColors.ColorElement a, Styling4.RenderContext b)
        {
            return target == null ? Color.Empty : target.GetElementColor1(a, b);
        }

        public virtual Color GetElementColor2(ElementColors.ColorElement a, Styling4.RenderContext b)
        {
            return target == null ? Color.Empty : target.GetElementColor2(a, b);
        }

        public virtual Color GetElementColor3(ElementColors.ColorElement a, Styling4.RenderContext b)
        {
            return target == null ? Color.Empty : target.GetElementColor3(a, b);
        }

        public virtual Color GetElementColor4(ElementColors.ColorElement a, Styling4.RenderContext b)
        {
            return target == null ? Color.Empty : target.GetElementColor4(a, b);
        }

        public virtual Color GetElementColor5(ElementColors.ColorElement a, Styling4.RenderContext b)
        {
            return target == null ? Color.Empty : target.GetElementColor5(a, b);
        }

        public virtual Styles3.BackColorStyle GetBorderColorStyle(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return target == null ? default(Styles3.BackColorStyle) : target.GetBorderColorStyle(a, b);
        }

        public virtual Alignment.BorderImageAlign GetBorderColorAlign(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return target == null ? default(Alignment.BorderImageAlign) : target.GetBorderColorAlign(a, b);
        }

        public virtual ImageStyles.ImageStyle2 GetBackImageStyle(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            return target == null ? default(ImageStyles.ImageStyle2) : target.GetBackImageStyle(a, b);
        }

        public virtual Alignment.BorderImageAlign GetBackImageAlign(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            return target == null ? default(Alignment.BorderImageAlign) : target.GetBackImageAlign(a, b);
        }

        public virtual Chrome.BackDrawMode GetBorderDraw(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return target == null ? default(Chrome.BackDrawMode) : target.GetBorderDraw(a, b);
        }

        public virtual Color GetRibbonBackColor1(RibbonElements.RibbonElement a, Styling4.RenderContext b)
        {
            return target == null ? Color.Empty : target.GetRibbonBackColor1(a, b);
        }

        public virtual Color GetRibbonBackColor2(RibbonElements.RibbonElement a, Styling4.RenderContext b)
        {
            return target == null ? Color.Empty : target.GetRibbonBackColor2(a, b);
        }

        public virtual Color GetContentLongTextColor2(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? Color.Empty : target.GetContentLongTextColor2(a, b);
        }

        public virtual Styles3.BackColorStyle GetContentLongTextColorStyle(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? default(Styles3.BackColorStyle) : target.GetContentLongTextColorStyle(a, b);
        }

        public virtual Alignment.BorderImageAlign GetContentLongTextColorAlign(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? default(Alignment.BorderImageAlign) : target.GetContentLongTextColorAlign(a, b);
        }

        public virtual Chrome.BackDrawMode GetContentShortTextMultiLine(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? default(Chrome.BackDrawMode) : target.GetContentShortTextMultiLine(a, b);
        }

        public virtual TextTrimming.TrimResult GetContentShortTextTrim(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? default(TextTrimming.TrimResult) : target.GetContentShortTextTrim(a, b);
        }

        public virtual Layout2.ShortTextResult GetContentShortTextH(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? default(Layout2.ShortTextResult) : target.GetContentShortTextH(a, b);
        }

        public virtual Image GetBorderImage(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return target == null ? null : target.GetBorderImage(a, b);
        }

        public virtual ImageStyles.ImageStyle2 GetBorderImageStyle(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return target == null ? default(ImageStyles.ImageStyle2) : target.GetBorderImageStyle(a, b);
        }

        public virtual Alignment.BorderImageAlign GetBorderImageAlign(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return target == null ? default(Alignment.BorderImageAlign) : target.GetBorderImageAlign(a, b);
        }

        public virtual Chrome.BackDrawMode GetContentDraw(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? default(Chrome.BackDrawMode) : target.GetContentDraw(a, b);
        }

        public virtual Chrome.BackDrawMode GetContentDrawFocus(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? default(Chrome.BackDrawMode) : target.GetContentDrawFocus(a, b);
        }

        public virtual Chrome.BackDrawMode GetAllowFormChrome()
        {
            return target == null ? default(Chrome.BackDrawMode) : target.GetAllowFormChrome();
        }

        public virtual Drawing2.GlyphRenderer GetRenderer()
        {
            return target == null ? null : target.GetRenderer();
        }

        public virtual Chrome.BackDrawMode GetBackDraw(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            return target == null ? default(Chrome.BackDrawMode) : target.GetBackDraw(a, b);
        }

        public virtual Hit.GraphicsHint GetBackGraphicsHint(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            return target == null ? default(Hit.GraphicsHint) : target.GetBackGraphicsHint(a, b);
        }

        public virtual Alignment.BorderImageAlign GetContentLongTextImageAlign(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? default(Alignment.BorderImageAlign) : target.GetContentLongTextImageAlign(a, b);
        }

        public virtual Padding GetContentPadding(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? Padding.Empty : target.GetContentPadding(a, b);
        }

        public virtual int GetContentAdjacentGap(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? -1 : target.GetContentAdjacentGap(a, b);
        }

        public virtual int GetMetricInt(Styling4.RenderContext a, Core3.BarSizeMode b)
        {
            return target == null ? -1 : target.GetMetricInt(a, b);
        }

        public virtual Chrome.BackDrawMode GetMetricBool(Styling4.RenderContext a, Resources2.BoolMetricKind b)
        {
            return target == null ? default(Chrome.BackDrawMode) : target.GetMetricBool(a, b);
        }

        public virtual Alignment.BorderImageAlign GetBackColorAlign(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            return target == null ? default(Alignment.BorderImageAlign) : target.GetBackColorAlign(a, b);
        }

        public virtual float GetBackColorAngle(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            return target == null ? -1f : target.GetBackColorAngle(a, b);
        }

        public virtual Image GetBackImage(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            return target == null ? null : target.GetBackImage(a, b);
        }

        public virtual Layout2.ShortTextResult GetContentShortTextV(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? default(Layout2.ShortTextResult) : target.GetContentShortTextV(a, b);
        }

        public virtual Layout2.ShortTextResult GetContentShortTextMultiLineH(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? default(Layout2.ShortTextResult) : target.GetContentShortTextMultiLineH(a, b);
        }

        public virtual Image GetContentShortTextImage(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? null : target.GetContentShortTextImage(a, b);
        }

        public virtual ImageStyles.ImageStyle2 GetContentShortTextImageStyle(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? default(ImageStyles.ImageStyle2) : target.GetContentShortTextImageStyle(a, b);
        }

        public virtual Alignment.BorderImageAlign GetContentShortTextImageAlign(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? default(Alignment.BorderImageAlign) : target.GetContentShortTextImageAlign(a, b);
        }

        public virtual Color GetBorderColor1(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return target == null ? Color.Empty : target.GetBorderColor1(a, b);
        }

        public virtual Styles3.BackColorStyle GetBackColorStyle(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            return target == null ? default(Styles3.BackColorStyle) : target.GetBackColorStyle(a, b);
        }

        public virtual Font GetContentShortTextNewFont(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return target == null ? null : target.GetContentShortTextNewFont(a, b);
        }

        public virtual Styles3.BackColorStyle GetRibbonBackColorStyle(RibbonElements.RibbonElement a, Styling4.RenderContext b)
        {
            return target == null ? default(Styles3.BackColorStyle) : target.GetRibbonBackColorStyle(a, b);
        }

        public virtual Color GetRibbonMinimizeBarLight(Styling4.RenderContext a)
        {
            return target == null ? Color.Empty : target.GetRibbonMinimizeBarLight(a);
        }

        public virtual Color GetRibbonTabSeparatorColor(Styling4.RenderContext a)
        {
            return target == null ? Color.Empty : target.GetRibbonTabSeparatorColor(a);
        }

        public virtual Color GetRibbonTabSeparatorContextColor(Styling4.RenderContext a)
        {
            return target == null ? Color.Empty : target.GetRibbonTabSeparatorContextColor(a);
        }

        public virtual Font GetRibbonTextFont(Styling4.RenderContext a)
        {
            return target == null ? null : target.GetRibbonTextFont(a);
        }

        public virtual TextLayout.TextHintKind GetRibbonTextHint(Styling4.RenderContext a)
        {
            return target == null ? default(TextLayout.TextHintKind) : target.GetRibbonTextHint(a);
        }

        public virtual Color GetRibbonQATButtonDark(Styling4.RenderContext a)
        {
            return target == null ? Color.Empty : target.GetRibbonQATButtonDark(a);
        }

        public virtual Color GetRibbonQATButtonLight(Styling4.RenderContext a)
        {
            return target == null ? Color.Empty : target.GetRibbonQATButtonLight(a);
        }
    }
}
