using System.Drawing;
using cfXpWF6ucnioe6drffP;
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

        public override Chrome.BackDrawMode GetBackDraw(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindBack(a, b, common);
            return state != null ? state.Back.GetBackDraw(b) : base.GetBackDraw(a, b);
        }

        public override Color GetBackColor1(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindBack(a, b, common);
            return state != null ? state.Back.GetBackColor1(b) : base.GetBackColor1(a, b);
        }

        public override Color GetBackColor2(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindBack(a, b, common);
            return state != null ? state.Back.GetBackColor2(b) : base.GetBackColor2(a, b);
        }

        public override Styles3.BackColorStyle GetBackColorStyle(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindBack(a, b, common);
            return state != null ? state.Back.GetBackColorStyle(b) : base.GetBackColorStyle(a, b);
        }

        public override Chrome.BackDrawMode GetBorderDraw(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindBorder(a, b, common);
            return state != null ? state.BorderStyle.GetBorderDraw(b) : base.GetBorderDraw(a, b);
        }

        public override BorderStyles.CornerStyle GetBorderDrawBorders(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindBorder(a, b, common);
            return state != null ? state.BorderStyle.GetBorderDrawBorders(b) : base.GetBorderDrawBorders(a, b);
        }

        public override Color GetBorderColor1(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindBorder(a, b, common);
            return state != null ? state.BorderStyle.GetBorderColor1(b) : base.GetBorderColor1(a, b);
        }

        public override Color GetBorderColor2(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindBorder(a, b, common);
            return state != null ? state.BorderStyle.GetBorderColor2(b) : base.GetBorderColor2(a, b);
        }

        public override Color GetContentShortTextColor1(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentShortTextColor1(b) : base.GetContentShortTextColor1(a, b);
        }

        public override TextLayout.TextHintKind GetContentShortTextHint(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentShortTextHint(b) : base.GetContentShortTextHint(a, b);
        }

        public override Color GetContentLongTextColor1(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentLongTextColor1(b) : base.GetContentLongTextColor1(a, b);
        }

        public override oh4CBQ5HZGB1Ju8ZpuC.ImageEffectKind GetContentImageEffect(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            PaletteState state = owner.FindContent(a, b, common);
            return state != null ? state.Content.GetContentImageEffect(b) : base.GetContentImageEffect(a, b);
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
    }
}
