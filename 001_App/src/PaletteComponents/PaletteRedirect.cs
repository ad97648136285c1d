using System.Drawing;
using System.Windows.Forms;
using PaletteInterfaces;
using Eventing;

namespace PaletteComponents
{
    /// <summary>
    /// The redirect of a palette component: a value its object model sets for an element kind and state
    /// wins; every other request goes on to the base palette. The common redirect consults only the
    /// overrides common to all states (the per-state overrides inherit through it).
    /// </summary>
    public class PaletteRedirect : RenderArgs
    {
        private PaletteComponent owner;

        private bool common;

        public PaletteRedirect(PaletteComponent owner, BaseRenderer target, bool common)
            : base(target)
        {
            this.owner = owner;
            this.common = common;
        }


        public override Layout2.ShortTextResult GetContentImageH(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentImageH(b) : base.GetContentImageH(a, b);
        }

        public override Layout2.ShortTextResult GetContentImageV(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentImageV(b) : base.GetContentImageV(a, b);
        }

        public override ImageEffects.ImageEffectKind GetContentImageEffect(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentImageEffect(b) : base.GetContentImageEffect(a, b);
        }

        public override Layout2.ShortTextResult GetContentLongTextV(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentLongTextV(b) : base.GetContentLongTextV(a, b);
        }

        public override Layout2.ShortTextResult GetContentLongTextMultiLineH(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentLongTextMultiLineH(b) : base.GetContentLongTextMultiLineH(a, b);
        }

        public override Color GetContentLongTextColor1(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentLongTextColor1(b) : base.GetContentLongTextColor1(a, b);
        }

        public override float GetContentLongTextColorAngle(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentLongTextColorAngle(b) : base.GetContentLongTextColorAngle(a, b);
        }

        public override Image GetContentLongTextImage(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentLongTextImage(b) : base.GetContentLongTextImage(a, b);
        }

        public override ImageStyles.ImageStyle2 GetContentLongTextImageStyle(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentLongTextImageStyle(b) : base.GetContentLongTextImageStyle(a, b);
        }

        public override Font GetContentLongTextFont(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentLongTextFont(b) : base.GetContentLongTextFont(a, b);
        }

        public override Font GetContentLongTextNewFont(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentLongTextNewFont(b) : base.GetContentLongTextNewFont(a, b);
        }

        public override TextLayout.TextHintKind GetContentLongTextHint(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentLongTextHint(b) : base.GetContentLongTextHint(a, b);
        }

        public override Chrome.BackDrawMode GetContentLongTextMultiLine(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentLongTextMultiLine(b) : base.GetContentLongTextMultiLine(a, b);
        }

        public override TextTrimming.TrimResult GetContentLongTextTrim(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentLongTextTrim(b) : base.GetContentLongTextTrim(a, b);
        }

        public override TextPrefixes.PrefixResult GetContentLongTextPrefix(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentLongTextPrefix(b) : base.GetContentLongTextPrefix(a, b);
        }

        public override Layout2.ShortTextResult GetContentLongTextH(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentLongTextH(b) : base.GetContentLongTextH(a, b);
        }

        public override Color GetBorderColor2(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindBorder(a, b, common);
            return state != null ? state.BorderStyle.GetBorderColor2(b) : base.GetBorderColor2(a, b);
        }

        public override Color GetBackColor2(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindBack(a, b, common);
            return state != null ? state.Back.GetBackColor2(b) : base.GetBackColor2(a, b);
        }

        public override Color GetContentImageColorMap(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentImageColorMap(b) : base.GetContentImageColorMap(a, b);
        }

        public override Color GetContentImageColorTo(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentImageColorTo(b) : base.GetContentImageColorTo(a, b);
        }

        public override Styles3.BackColorStyle GetContentShortTextColorStyle(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentShortTextColorStyle(b) : base.GetContentShortTextColorStyle(a, b);
        }

        public override Alignment.BorderImageAlign GetContentShortTextColorAlign(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentShortTextColorAlign(b) : base.GetContentShortTextColorAlign(a, b);
        }

        public override float GetContentShortTextColorAngle(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentShortTextColorAngle(b) : base.GetContentShortTextColorAngle(a, b);
        }

        public override Color GetContentShortTextColor1(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentShortTextColor1(b) : base.GetContentShortTextColor1(a, b);
        }

        public override Color GetContentShortTextColor2(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentShortTextColor2(b) : base.GetContentShortTextColor2(a, b);
        }

        public override Color GetBackColor1(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindBack(a, b, common);
            return state != null ? state.Back.GetBackColor1(b) : base.GetBackColor1(a, b);
        }

        public override Font GetContentShortTextFont(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentShortTextFont(b) : base.GetContentShortTextFont(a, b);
        }

        public override TextLayout.TextHintKind GetContentShortTextHint(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentShortTextHint(b) : base.GetContentShortTextHint(a, b);
        }

        public override TextPrefixes.PrefixResult GetContentShortTextPrefix(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentShortTextPrefix(b) : base.GetContentShortTextPrefix(a, b);
        }

        public override float GetBorderColorAngle(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindBorder(a, b, common);
            return state != null ? state.BorderStyle.GetBorderColorAngle(b) : base.GetBorderColorAngle(a, b);
        }

        public override int GetBorderWidth(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindBorder(a, b, common);
            return state != null ? state.BorderStyle.GetBorderWidth(b) : base.GetBorderWidth(a, b);
        }

        public override int GetBorderRounding(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindBorder(a, b, common);
            return state != null ? state.BorderStyle.GetBorderRounding(b) : base.GetBorderRounding(a, b);
        }

        public override BorderStyles.CornerStyle GetBorderDrawBorders(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindBorder(a, b, common);
            return state != null ? state.BorderStyle.GetBorderDrawBorders(b) : base.GetBorderDrawBorders(a, b);
        }

        public override Hit.GraphicsHint GetBorderGraphicsHint(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindBorder(a, b, common);
            return state != null ? state.BorderStyle.GetBorderGraphicsHint(b) : base.GetBorderGraphicsHint(a, b);
        }

        public override Styles3.BackColorStyle GetBorderColorStyle(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindBorder(a, b, common);
            return state != null ? state.BorderStyle.GetBorderColorStyle(b) : base.GetBorderColorStyle(a, b);
        }

        public override Alignment.BorderImageAlign GetBorderColorAlign(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindBorder(a, b, common);
            return state != null ? state.BorderStyle.GetBorderColorAlign(b) : base.GetBorderColorAlign(a, b);
        }

        public override ImageStyles.ImageStyle2 GetBackImageStyle(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindBack(a, b, common);
            return state != null ? state.Back.GetBackImageStyle(b) : base.GetBackImageStyle(a, b);
        }

        public override Alignment.BorderImageAlign GetBackImageAlign(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindBack(a, b, common);
            return state != null ? state.Back.GetBackImageAlign(b) : base.GetBackImageAlign(a, b);
        }

        public override Chrome.BackDrawMode GetBorderDraw(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindBorder(a, b, common);
            return state != null ? state.BorderStyle.GetBorderDraw(b) : base.GetBorderDraw(a, b);
        }

        public override Color GetContentLongTextColor2(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentLongTextColor2(b) : base.GetContentLongTextColor2(a, b);
        }

        public override Styles3.BackColorStyle GetContentLongTextColorStyle(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentLongTextColorStyle(b) : base.GetContentLongTextColorStyle(a, b);
        }

        public override Alignment.BorderImageAlign GetContentLongTextColorAlign(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentLongTextColorAlign(b) : base.GetContentLongTextColorAlign(a, b);
        }

        public override Chrome.BackDrawMode GetContentShortTextMultiLine(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentShortTextMultiLine(b) : base.GetContentShortTextMultiLine(a, b);
        }

        public override TextTrimming.TrimResult GetContentShortTextTrim(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentShortTextTrim(b) : base.GetContentShortTextTrim(a, b);
        }

        public override Layout2.ShortTextResult GetContentShortTextH(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentShortTextH(b) : base.GetContentShortTextH(a, b);
        }

        public override Image GetBorderImage(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindBorder(a, b, common);
            return state != null ? state.BorderStyle.GetBorderImage(b) : base.GetBorderImage(a, b);
        }

        public override ImageStyles.ImageStyle2 GetBorderImageStyle(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindBorder(a, b, common);
            return state != null ? state.BorderStyle.GetBorderImageStyle(b) : base.GetBorderImageStyle(a, b);
        }

        public override Alignment.BorderImageAlign GetBorderImageAlign(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindBorder(a, b, common);
            return state != null ? state.BorderStyle.GetBorderImageAlign(b) : base.GetBorderImageAlign(a, b);
        }

        public override Chrome.BackDrawMode GetContentDraw(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentDraw(b) : base.GetContentDraw(a, b);
        }

        public override Chrome.BackDrawMode GetContentDrawFocus(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentDrawFocus(b) : base.GetContentDrawFocus(a, b);
        }

        public override Chrome.BackDrawMode GetBackDraw(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindBack(a, b, common);
            return state != null ? state.Back.GetBackDraw(b) : base.GetBackDraw(a, b);
        }

        public override Hit.GraphicsHint GetBackGraphicsHint(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindBack(a, b, common);
            return state != null ? state.Back.GetBackGraphicsHint(b) : base.GetBackGraphicsHint(a, b);
        }

        public override Alignment.BorderImageAlign GetContentLongTextImageAlign(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentLongTextImageAlign(b) : base.GetContentLongTextImageAlign(a, b);
        }

        public override Padding GetContentPadding(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentPadding(b) : base.GetContentPadding(a, b);
        }

        public override int GetContentAdjacentGap(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentAdjacentGap(b) : base.GetContentAdjacentGap(a, b);
        }

        public override Alignment.BorderImageAlign GetBackColorAlign(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindBack(a, b, common);
            return state != null ? state.Back.GetBackColorAlign(b) : base.GetBackColorAlign(a, b);
        }

        public override float GetBackColorAngle(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindBack(a, b, common);
            return state != null ? state.Back.GetBackColorAngle(b) : base.GetBackColorAngle(a, b);
        }

        public override Image GetBackImage(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindBack(a, b, common);
            return state != null ? state.Back.GetBackImage(b) : base.GetBackImage(a, b);
        }

        public override Layout2.ShortTextResult GetContentShortTextV(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentShortTextV(b) : base.GetContentShortTextV(a, b);
        }

        public override Layout2.ShortTextResult GetContentShortTextMultiLineH(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentShortTextMultiLineH(b) : base.GetContentShortTextMultiLineH(a, b);
        }

        public override Image GetContentShortTextImage(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentShortTextImage(b) : base.GetContentShortTextImage(a, b);
        }

        public override ImageStyles.ImageStyle2 GetContentShortTextImageStyle(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentShortTextImageStyle(b) : base.GetContentShortTextImageStyle(a, b);
        }

        public override Alignment.BorderImageAlign GetContentShortTextImageAlign(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentShortTextImageAlign(b) : base.GetContentShortTextImageAlign(a, b);
        }

        public override Color GetBorderColor1(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindBorder(a, b, common);
            return state != null ? state.BorderStyle.GetBorderColor1(b) : base.GetBorderColor1(a, b);
        }

        public override Styles3.BackColorStyle GetBackColorStyle(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindBack(a, b, common);
            return state != null ? state.Back.GetBackColorStyle(b) : base.GetBackColorStyle(a, b);
        }

        public override Font GetContentShortTextNewFont(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentShortTextNewFont(b) : base.GetContentShortTextNewFont(a, b);
        }
    }
}
