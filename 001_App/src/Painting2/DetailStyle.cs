using System.Drawing;
using System.Windows.Forms;

namespace Painting2
{
    /// <summary>
    /// Asks the palette (through a redirect) for the content of one element kind; the inherited source of a ContentStyle.
    /// </summary>
    public class DetailStyle : ContentStyles2.ContentHandle
    {
        private Eventing.RenderArgs redirect;
        private ContentModel2.ContentKind style;

        public DetailStyle()
        {
        }

        public DetailStyle(Eventing.RenderArgs redirect, ContentModel2.ContentKind style)
        {
            this.redirect = redirect;
            this.style = style;
        }

        /// <summary>The element kind the palette is asked about.</summary>
        public ContentModel2.ContentKind Style
        {
            get { return style; }
            set { style = value; }
        }

        /// <summary>Points the requests at another palette redirect.</summary>
        public void Render(Eventing.RenderArgs value)
        {
            redirect = value;
        }

        public void Paint(Eventing.RenderArgs value)
        {
            Render(value);
        }

        public void K53I6zvmtcl(Eventing.RenderArgs value)
        {
            Render(value);
        }

        public Chrome.BackDrawMode GetContentDraw(Styling4.RenderContext p0)
        {
            return redirect == null ? default(Chrome.BackDrawMode) : redirect.GetContentDraw(style, p0);
        }

        public Chrome.BackDrawMode GetContentDrawFocus(Styling4.RenderContext p0)
        {
            return redirect == null ? default(Chrome.BackDrawMode) : redirect.GetContentDrawFocus(style, p0);
        }

        public Layout2.ShortTextResult GetContentImageH(Styling4.RenderContext p0)
        {
            return redirect == null ? default(Layout2.ShortTextResult) : redirect.GetContentImageH(style, p0);
        }

        public Layout2.ShortTextResult GetContentImageV(Styling4.RenderContext p0)
        {
            return redirect == null ? default(Layout2.ShortTextResult) : redirect.GetContentImageV(style, p0);
        }

        public ImageEffects.ImageEffectKind GetContentImageEffect(Styling4.RenderContext p0)
        {
            return redirect == null ? default(ImageEffects.ImageEffectKind) : redirect.GetContentImageEffect(style, p0);
        }

        public Color GetContentImageColorMap(Styling4.RenderContext p0)
        {
            return redirect == null ? Color.Empty : redirect.GetContentImageColorMap(style, p0);
        }

        public Color GetContentImageColorTo(Styling4.RenderContext p0)
        {
            return redirect == null ? Color.Empty : redirect.GetContentImageColorTo(style, p0);
        }

        public Font GetContentShortTextFont(Styling4.RenderContext p0)
        {
            return redirect == null ? null : redirect.GetContentShortTextFont(style, p0);
        }

        public Font GetContentShortTextNewFont(Styling4.RenderContext p0)
        {
            return redirect == null ? null : redirect.GetContentShortTextNewFont(style, p0);
        }

        public TextLayout.TextHintKind GetContentShortTextHint(Styling4.RenderContext p0)
        {
            return redirect == null ? default(TextLayout.TextHintKind) : redirect.GetContentShortTextHint(style, p0);
        }

        public TextPrefixes.PrefixResult GetContentShortTextPrefix(Styling4.RenderContext p0)
        {
            return redirect == null ? default(TextPrefixes.PrefixResult) : redirect.GetContentShortTextPrefix(style, p0);
        }

        public Chrome.BackDrawMode GetContentShortTextMultiLine(Styling4.RenderContext p0)
        {
            return redirect == null ? default(Chrome.BackDrawMode) : redirect.GetContentShortTextMultiLine(style, p0);
        }

        public TextTrimming.TrimResult GetContentShortTextTrim(Styling4.RenderContext p0)
        {
            return redirect == null ? default(TextTrimming.TrimResult) : redirect.GetContentShortTextTrim(style, p0);
        }

        public Layout2.ShortTextResult GetContentShortTextH(Styling4.RenderContext p0)
        {
            return redirect == null ? default(Layout2.ShortTextResult) : redirect.GetContentShortTextH(style, p0);
        }

        public Layout2.ShortTextResult GetContentShortTextV(Styling4.RenderContext p0)
        {
            return redirect == null ? default(Layout2.ShortTextResult) : redirect.GetContentShortTextV(style, p0);
        }

        public Layout2.ShortTextResult GetContentShortTextMultiLineH(Styling4.RenderContext p0)
        {
            return redirect == null ? default(Layout2.ShortTextResult) : redirect.GetContentShortTextMultiLineH(style, p0);
        }

        public Color GetContentShortTextColor1(Styling4.RenderContext p0)
        {
            return redirect == null ? Color.Empty : redirect.GetContentShortTextColor1(style, p0);
        }

        public Color GetContentShortTextColor2(Styling4.RenderContext p0)
        {
            return redirect == null ? Color.Empty : redirect.GetContentShortTextColor2(style, p0);
        }

        public Styles3.BackColorStyle GetContentShortTextColorStyle(Styling4.RenderContext p0)
        {
            return redirect == null ? default(Styles3.BackColorStyle) : redirect.GetContentShortTextColorStyle(style, p0);
        }

        public Alignment.BorderImageAlign GetContentShortTextColorAlign(Styling4.RenderContext p0)
        {
            return redirect == null ? default(Alignment.BorderImageAlign) : redirect.GetContentShortTextColorAlign(style, p0);
        }

        public float GetContentShortTextColorAngle(Styling4.RenderContext p0)
        {
            return redirect == null ? -1f : redirect.GetContentShortTextColorAngle(style, p0);
        }

        public Image GetContentShortTextImage(Styling4.RenderContext p0)
        {
            return redirect == null ? null : redirect.GetContentShortTextImage(style, p0);
        }

        public ImageStyles.ImageStyle2 GetContentShortTextImageStyle(Styling4.RenderContext p0)
        {
            return redirect == null ? default(ImageStyles.ImageStyle2) : redirect.GetContentShortTextImageStyle(style, p0);
        }

        public Alignment.BorderImageAlign GetContentShortTextImageAlign(Styling4.RenderContext p0)
        {
            return redirect == null ? default(Alignment.BorderImageAlign) : redirect.GetContentShortTextImageAlign(style, p0);
        }

        public Font GetContentLongTextFont(Styling4.RenderContext p0)
        {
            return redirect == null ? null : redirect.GetContentLongTextFont(style, p0);
        }

        public Font GetContentLongTextNewFont(Styling4.RenderContext p0)
        {
            return redirect == null ? null : redirect.GetContentLongTextNewFont(style, p0);
        }

        public TextLayout.TextHintKind GetContentLongTextHint(Styling4.RenderContext p0)
        {
            return redirect == null ? default(TextLayout.TextHintKind) : redirect.GetContentLongTextHint(style, p0);
        }

        public Chrome.BackDrawMode GetContentLongTextMultiLine(Styling4.RenderContext p0)
        {
            return redirect == null ? default(Chrome.BackDrawMode) : redirect.GetContentLongTextMultiLine(style, p0);
        }

        public TextTrimming.TrimResult GetContentLongTextTrim(Styling4.RenderContext p0)
        {
            return redirect == null ? default(TextTrimming.TrimResult) : redirect.GetContentLongTextTrim(style, p0);
        }

        public TextPrefixes.PrefixResult GetContentLongTextPrefix(Styling4.RenderContext p0)
        {
            return redirect == null ? default(TextPrefixes.PrefixResult) : redirect.GetContentLongTextPrefix(style, p0);
        }

        public Layout2.ShortTextResult GetContentLongTextH(Styling4.RenderContext p0)
        {
            return redirect == null ? default(Layout2.ShortTextResult) : redirect.GetContentLongTextH(style, p0);
        }

        public Layout2.ShortTextResult GetContentLongTextV(Styling4.RenderContext p0)
        {
            return redirect == null ? default(Layout2.ShortTextResult) : redirect.GetContentLongTextV(style, p0);
        }

        public Layout2.ShortTextResult GetContentLongTextMultiLineH(Styling4.RenderContext p0)
        {
            return redirect == null ? default(Layout2.ShortTextResult) : redirect.GetContentLongTextMultiLineH(style, p0);
        }

        public Color GetContentLongTextColor1(Styling4.RenderContext p0)
        {
            return redirect == null ? Color.Empty : redirect.GetContentLongTextColor1(style, p0);
        }

        public Color GetContentLongTextColor2(Styling4.RenderContext p0)
        {
            return redirect == null ? Color.Empty : redirect.GetContentLongTextColor2(style, p0);
        }

        public Styles3.BackColorStyle GetContentLongTextColorStyle(Styling4.RenderContext p0)
        {
            return redirect == null ? default(Styles3.BackColorStyle) : redirect.GetContentLongTextColorStyle(style, p0);
        }

        public Alignment.BorderImageAlign GetContentLongTextColorAlign(Styling4.RenderContext p0)
        {
            return redirect == null ? default(Alignment.BorderImageAlign) : redirect.GetContentLongTextColorAlign(style, p0);
        }

        public float GetContentLongTextColorAngle(Styling4.RenderContext p0)
        {
            return redirect == null ? -1f : redirect.GetContentLongTextColorAngle(style, p0);
        }

        public Image GetContentLongTextImage(Styling4.RenderContext p0)
        {
            return redirect == null ? null : redirect.GetContentLongTextImage(style, p0);
        }

        public ImageStyles.ImageStyle2 GetContentLongTextImageStyle(Styling4.RenderContext p0)
        {
            return redirect == null ? default(ImageStyles.ImageStyle2) : redirect.GetContentLongTextImageStyle(style, p0);
        }

        public Alignment.BorderImageAlign GetContentLongTextImageAlign(Styling4.RenderContext p0)
        {
            return redirect == null ? default(Alignment.BorderImageAlign) : redirect.GetContentLongTextImageAlign(style, p0);
        }

        public Padding GetContentPadding(Styling4.RenderContext p0)
        {
            return redirect == null ? Padding.Empty : redirect.GetContentPadding(style, p0);
        }

        public int GetContentAdjacentGap(Styling4.RenderContext p0)
        {
            return redirect == null ? -1 : redirect.GetContentAdjacentGap(style, p0);
        }

        public ContentModel2.ContentKind GetContentLayout()
        {
            return style;
        }
    }
}
