using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ContentStyles2;
using Site;
using Styling4;

namespace ContentSettings
{
    /// <summary>
    /// The content settings of an element (text colours, fonts and hints, image effect, draw and focus
    /// flags): each value set here overrides the one the inherited source gives.
    /// </summary>
    public class ContentStyle : Widgets2.AppearanceBase, ContentHandle
    {
        /// <summary>The settings of one of the two texts (short and long).</summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class TextStyle
        {
            public Color Color1 = Color.Empty;
            public Color Color2 = Color.Empty;
            public Styles3.BackColorStyle ColorStyle = Styles3.BackColorStyle.Inherit;
            public TextLayout.TextHintKind Hint = TextLayout.TextHintKind.Inherit;
            public Font Font;

            public bool IsDefault
            {
                get { return Color1 == Color.Empty && Color2 == Color.Empty && ColorStyle == Styles3.BackColorStyle.Inherit && Hint == TextLayout.TextHintKind.Inherit && Font == null; }
            }
        }

        /// <summary>The settings of the content image.</summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class ImageStyle
        {
            public ImageEffects.ImageEffectKind Effect = ImageEffects.ImageEffectKind.Inherit;
            public Color ImageColorMap = Color.Empty;
            public Color ImageColorTo = Color.Empty;

            public bool IsDefault
            {
                get { return Effect == ImageEffects.ImageEffectKind.Inherit && ImageColorMap == Color.Empty && ImageColorTo == Color.Empty; }
            }
        }

        private ContentHandle inherit;
        private Chrome.BackDrawMode draw = Chrome.BackDrawMode.Inherit;
        private Chrome.BackDrawMode drawFocus = Chrome.BackDrawMode.Inherit;
        private readonly TextStyle shortText = new TextStyle();
        private readonly TextStyle longText = new TextStyle();
        private readonly ImageStyle image = new ImageStyle();

        public ContentStyle()
        {
        }

        public ContentStyle(ContentHandle inherit, StyleOwner owner)
            : base(owner)
        {
            this.inherit = inherit;
        }

        public void SetInherit(ContentHandle value)
        {
            inherit = value;
        }

        [Browsable(false)]
        public override bool IsDefault
        {
            get { return draw == Chrome.BackDrawMode.Inherit && drawFocus == Chrome.BackDrawMode.Inherit && shortText.IsDefault && longText.IsDefault && image.IsDefault; }
        }

        public Chrome.BackDrawMode Draw
        {
            get { return draw; }
            set { if (draw != value) { draw = value; OnInitialized(true); } }
        }

        public Chrome.BackDrawMode DrawFocus
        {
            get { return drawFocus; }
            set { if (drawFocus != value) { drawFocus = value; OnInitialized(false); } }
        }

        public TextStyle ShortText
        {
            get { return shortText; }
        }

        public TextStyle LongText
        {
            get { return longText; }
        }

        public ImageStyle Image
        {
            get { return image; }
        }

        /// <summary>Takes the values the source gives for the state (so this content no longer inherits them).</summary>
        public void Apply(RenderContext state)
        {
            draw = GetContentDraw(state);
            drawFocus = GetContentDrawFocus(state);
            shortText.Color1 = GetContentShortTextColor1(state);
            shortText.Color2 = GetContentShortTextColor2(state);
            longText.Color1 = GetContentLongTextColor1(state);
            longText.Color2 = GetContentLongTextColor2(state);
            image.Effect = GetContentImageEffect(state);
            OnInitialized(true);
        }

        public void lu3W5eJuPJq(RenderContext state)
        {
            Apply(state);
        }

        public void KQxrfb9vnwA(ContentHandle source)
        {
            CopyFrom(source);
        }

        /// <summary>Copies the values another content gives for the normal state.</summary>
        public void CopyFrom(ContentHandle source)
        {
            if (source == null)
                return;
            RenderContext state = RenderContext.Normal;
            draw = source.GetContentDraw(state);
            drawFocus = source.GetContentDrawFocus(state);
            shortText.Color1 = source.GetContentShortTextColor1(state);
            shortText.Color2 = source.GetContentShortTextColor2(state);
            longText.Color1 = source.GetContentLongTextColor1(state);
            longText.Color2 = source.GetContentLongTextColor2(state);
            image.Effect = source.GetContentImageEffect(state);
            OnInitialized(true);
        }

        public Chrome.BackDrawMode GetContentDraw(Styling4.RenderContext p0)
        {
            return draw != Chrome.BackDrawMode.Inherit ? draw : (inherit == null ? default(Chrome.BackDrawMode) : inherit.GetContentDraw(p0));
        }

        public Chrome.BackDrawMode GetContentDrawFocus(Styling4.RenderContext p0)
        {
            return drawFocus != Chrome.BackDrawMode.Inherit ? drawFocus : (inherit == null ? default(Chrome.BackDrawMode) : inherit.GetContentDrawFocus(p0));
        }

        public Layout2.ShortTextResult GetContentImageH(Styling4.RenderContext p0)
        {
            return inherit == null ? default(Layout2.ShortTextResult) : inherit.GetContentImageH(p0);
        }

        public Layout2.ShortTextResult GetContentImageV(Styling4.RenderContext p0)
        {
            return inherit == null ? default(Layout2.ShortTextResult) : inherit.GetContentImageV(p0);
        }

        public ImageEffects.ImageEffectKind GetContentImageEffect(Styling4.RenderContext p0)
        {
            return image.Effect != ImageEffects.ImageEffectKind.Inherit ? image.Effect : (inherit == null ? default(ImageEffects.ImageEffectKind) : inherit.GetContentImageEffect(p0));
        }

        public Color GetContentImageColorMap(Styling4.RenderContext p0)
        {
            return image.ImageColorMap != Color.Empty ? image.ImageColorMap : (inherit == null ? Color.Empty : inherit.GetContentImageColorMap(p0));
        }

        public Color GetContentImageColorTo(Styling4.RenderContext p0)
        {
            return image.ImageColorTo != Color.Empty ? image.ImageColorTo : (inherit == null ? Color.Empty : inherit.GetContentImageColorTo(p0));
        }

        public Font GetContentShortTextFont(Styling4.RenderContext p0)
        {
            return shortText.Font ?? (inherit == null ? null : inherit.GetContentShortTextFont(p0));
        }

        public Font GetContentShortTextNewFont(Styling4.RenderContext p0)
        {
            return inherit == null ? null : inherit.GetContentShortTextNewFont(p0);
        }

        public TextLayout.TextHintKind GetContentShortTextHint(Styling4.RenderContext p0)
        {
            return shortText.Hint != TextLayout.TextHintKind.Inherit ? shortText.Hint : (inherit == null ? default(TextLayout.TextHintKind) : inherit.GetContentShortTextHint(p0));
        }

        public TextPrefixes.PrefixResult GetContentShortTextPrefix(Styling4.RenderContext p0)
        {
            return inherit == null ? default(TextPrefixes.PrefixResult) : inherit.GetContentShortTextPrefix(p0);
        }

        public Chrome.BackDrawMode GetContentShortTextMultiLine(Styling4.RenderContext p0)
        {
            return inherit == null ? default(Chrome.BackDrawMode) : inherit.GetContentShortTextMultiLine(p0);
        }

        public TextTrimming.TrimResult GetContentShortTextTrim(Styling4.RenderContext p0)
        {
            return inherit == null ? default(TextTrimming.TrimResult) : inherit.GetContentShortTextTrim(p0);
        }

        public Layout2.ShortTextResult GetContentShortTextH(Styling4.RenderContext p0)
        {
            return inherit == null ? default(Layout2.ShortTextResult) : inherit.GetContentShortTextH(p0);
        }

        public Layout2.ShortTextResult GetContentShortTextV(Styling4.RenderContext p0)
        {
            return inherit == null ? default(Layout2.ShortTextResult) : inherit.GetContentShortTextV(p0);
        }

        public Layout2.ShortTextResult GetContentShortTextMultiLineH(Styling4.RenderContext p0)
        {
            return inherit == null ? default(Layout2.ShortTextResult) : inherit.GetContentShortTextMultiLineH(p0);
        }

        public Color GetContentShortTextColor1(Styling4.RenderContext p0)
        {
            return shortText.Color1 != Color.Empty ? shortText.Color1 : (inherit == null ? Color.Empty : inherit.GetContentShortTextColor1(p0));
        }

        public Color GetContentShortTextColor2(Styling4.RenderContext p0)
        {
            return shortText.Color2 != Color.Empty ? shortText.Color2 : (inherit == null ? Color.Empty : inherit.GetContentShortTextColor2(p0));
        }

        public Styles3.BackColorStyle GetContentShortTextColorStyle(Styling4.RenderContext p0)
        {
            return shortText.ColorStyle != Styles3.BackColorStyle.Inherit ? shortText.ColorStyle : (inherit == null ? default(Styles3.BackColorStyle) : inherit.GetContentShortTextColorStyle(p0));
        }

        public Alignment.BorderImageAlign GetContentShortTextColorAlign(Styling4.RenderContext p0)
        {
            return inherit == null ? default(Alignment.BorderImageAlign) : inherit.GetContentShortTextColorAlign(p0);
        }

        public float GetContentShortTextColorAngle(Styling4.RenderContext p0)
        {
            return inherit == null ? -1f : inherit.GetContentShortTextColorAngle(p0);
        }

        public Image GetContentShortTextImage(Styling4.RenderContext p0)
        {
            return inherit == null ? null : inherit.GetContentShortTextImage(p0);
        }

        public ImageStyles.ImageStyle2 GetContentShortTextImageStyle(Styling4.RenderContext p0)
        {
            return inherit == null ? default(ImageStyles.ImageStyle2) : inherit.GetContentShortTextImageStyle(p0);
        }

        public Alignment.BorderImageAlign GetContentShortTextImageAlign(Styling4.RenderContext p0)
        {
            return inherit == null ? default(Alignment.BorderImageAlign) : inherit.GetContentShortTextImageAlign(p0);
        }

        public Font GetContentLongTextFont(Styling4.RenderContext p0)
        {
            return longText.Font ?? (inherit == null ? null : inherit.GetContentLongTextFont(p0));
        }

        public Font GetContentLongTextNewFont(Styling4.RenderContext p0)
        {
            return inherit == null ? null : inherit.GetContentLongTextNewFont(p0);
        }

        public TextLayout.TextHintKind GetContentLongTextHint(Styling4.RenderContext p0)
        {
            return longText.Hint != TextLayout.TextHintKind.Inherit ? longText.Hint : (inherit == null ? default(TextLayout.TextHintKind) : inherit.GetContentLongTextHint(p0));
        }

        public Chrome.BackDrawMode GetContentLongTextMultiLine(Styling4.RenderContext p0)
        {
            return inherit == null ? default(Chrome.BackDrawMode) : inherit.GetContentLongTextMultiLine(p0);
        }

        public TextTrimming.TrimResult GetContentLongTextTrim(Styling4.RenderContext p0)
        {
            return inherit == null ? default(TextTrimming.TrimResult) : inherit.GetContentLongTextTrim(p0);
        }

        public TextPrefixes.PrefixResult GetContentLongTextPrefix(Styling4.RenderContext p0)
        {
            return inherit == null ? default(TextPrefixes.PrefixResult) : inherit.GetContentLongTextPrefix(p0);
        }

        public Layout2.ShortTextResult GetContentLongTextH(Styling4.RenderContext p0)
        {
            return inherit == null ? default(Layout2.ShortTextResult) : inherit.GetContentLongTextH(p0);
        }

        public Layout2.ShortTextResult GetContentLongTextV(Styling4.RenderContext p0)
        {
            return inherit == null ? default(Layout2.ShortTextResult) : inherit.GetContentLongTextV(p0);
        }

        public Layout2.ShortTextResult GetContentLongTextMultiLineH(Styling4.RenderContext p0)
        {
            return inherit == null ? default(Layout2.ShortTextResult) : inherit.GetContentLongTextMultiLineH(p0);
        }

        public Color GetContentLongTextColor1(Styling4.RenderContext p0)
        {
            return longText.Color1 != Color.Empty ? longText.Color1 : (inherit == null ? Color.Empty : inherit.GetContentLongTextColor1(p0));
        }

        public Color GetContentLongTextColor2(Styling4.RenderContext p0)
        {
            return longText.Color2 != Color.Empty ? longText.Color2 : (inherit == null ? Color.Empty : inherit.GetContentLongTextColor2(p0));
        }

        public Styles3.BackColorStyle GetContentLongTextColorStyle(Styling4.RenderContext p0)
        {
            return longText.ColorStyle != Styles3.BackColorStyle.Inherit ? longText.ColorStyle : (inherit == null ? default(Styles3.BackColorStyle) : inherit.GetContentLongTextColorStyle(p0));
        }

        public Alignment.BorderImageAlign GetContentLongTextColorAlign(Styling4.RenderContext p0)
        {
            return inherit == null ? default(Alignment.BorderImageAlign) : inherit.GetContentLongTextColorAlign(p0);
        }

        public float GetContentLongTextColorAngle(Styling4.RenderContext p0)
        {
            return inherit == null ? -1f : inherit.GetContentLongTextColorAngle(p0);
        }

        public Image GetContentLongTextImage(Styling4.RenderContext p0)
        {
            return inherit == null ? null : inherit.GetContentLongTextImage(p0);
        }

        public ImageStyles.ImageStyle2 GetContentLongTextImageStyle(Styling4.RenderContext p0)
        {
            return inherit == null ? default(ImageStyles.ImageStyle2) : inherit.GetContentLongTextImageStyle(p0);
        }

        public Alignment.BorderImageAlign GetContentLongTextImageAlign(Styling4.RenderContext p0)
        {
            return inherit == null ? default(Alignment.BorderImageAlign) : inherit.GetContentLongTextImageAlign(p0);
        }

        public Padding GetContentPadding(Styling4.RenderContext p0)
        {
            return inherit == null ? Padding.Empty : inherit.GetContentPadding(p0);
        }

        public int GetContentAdjacentGap(Styling4.RenderContext p0)
        {
            return inherit == null ? -1 : inherit.GetContentAdjacentGap(p0);
        }

        public ContentModel2.ContentKind GetContentLayout()
        {
            return inherit == null ? default(ContentModel2.ContentKind) : inherit.GetContentLayout();
        }
    }
}
