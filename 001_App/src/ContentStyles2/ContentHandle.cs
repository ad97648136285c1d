/*
 * Describes how an item's content is drawn: image placement and effect, then two parallel blocks
 * of text settings, short and long. Each block has its own font, hint, prefix, trimming,
 * alignment, colors and image. Every getter but the last takes a render context, so values may
 * differ per context.
 */
namespace ContentStyles2;

using System.Drawing;
using System.Windows.Forms;

public interface ContentHandle {

    Chrome.BackDrawMode GetContentDraw(Styling4.RenderContext p0);

    Chrome.BackDrawMode GetContentDrawFocus(Styling4.RenderContext p0);

    /// <summary>
    /// Horizontal and vertical image placement use the same result type as the text alignment
    /// getters.
    /// </summary>
    Layout2.ShortTextResult GetContentImageH(Styling4.RenderContext p0);

    Layout2.ShortTextResult GetContentImageV(Styling4.RenderContext p0);

    ImageEffects.ImageEffectKind GetContentImageEffect(Styling4.RenderContext p0);

    Color GetContentImageColorMap(Styling4.RenderContext p0);

    Color GetContentImageColorTo(Styling4.RenderContext p0);

    Font GetContentShortTextFont(Styling4.RenderContext p0);

    Font GetContentShortTextNewFont(Styling4.RenderContext p0);

    TextLayout.TextHintKind GetContentShortTextHint(Styling4.RenderContext p0);

    TextPrefixes.PrefixResult GetContentShortTextPrefix(Styling4.RenderContext p0);

    Chrome.BackDrawMode GetContentShortTextMultiLine(Styling4.RenderContext p0);

    TextTrimming.TrimResult GetContentShortTextTrim(Styling4.RenderContext p0);

    /// <summary>
    /// The short-text block goes on with H and V alignment, a separate horizontal alignment for
    /// multi-line text, and a color group of two colors, style, alignment and angle.
    /// </summary>
    Layout2.ShortTextResult GetContentShortTextH(Styling4.RenderContext p0);

    Layout2.ShortTextResult GetContentShortTextV(Styling4.RenderContext p0);

    Layout2.ShortTextResult GetContentShortTextMultiLineH(Styling4.RenderContext p0);

    Color GetContentShortTextColor1(Styling4.RenderContext p0);

    Color GetContentShortTextColor2(Styling4.RenderContext p0);

    Styles3.BackColorStyle GetContentShortTextColorStyle(Styling4.RenderContext p0);

    Alignment.BorderImageAlign GetContentShortTextColorAlign(Styling4.RenderContext p0);

    float GetContentShortTextColorAngle(Styling4.RenderContext p0);

    Image GetContentShortTextImage(Styling4.RenderContext p0);

    ImageStyles.ImageStyle2 GetContentShortTextImageStyle(Styling4.RenderContext p0);

    Alignment.BorderImageAlign GetContentShortTextImageAlign(Styling4.RenderContext p0);

    /// <summary>
    /// The long-text block mirrors the short-text one member for member, except that its prefix
    /// getter comes after trimming instead of before multi-line.
    /// </summary>
    Font GetContentLongTextFont(Styling4.RenderContext p0);

    Font GetContentLongTextNewFont(Styling4.RenderContext p0);

    TextLayout.TextHintKind GetContentLongTextHint(Styling4.RenderContext p0);

    Chrome.BackDrawMode GetContentLongTextMultiLine(Styling4.RenderContext p0);

    TextTrimming.TrimResult GetContentLongTextTrim(Styling4.RenderContext p0);

    TextPrefixes.PrefixResult GetContentLongTextPrefix(Styling4.RenderContext p0);

    Layout2.ShortTextResult GetContentLongTextH(Styling4.RenderContext p0);

    Layout2.ShortTextResult GetContentLongTextV(Styling4.RenderContext p0);

    Layout2.ShortTextResult GetContentLongTextMultiLineH(Styling4.RenderContext p0);

    Color GetContentLongTextColor1(Styling4.RenderContext p0);

    Color GetContentLongTextColor2(Styling4.RenderContext p0);

    Styles3.BackColorStyle GetContentLongTextColorStyle(Styling4.RenderContext p0);

    Alignment.BorderImageAlign GetContentLongTextColorAlign(Styling4.RenderContext p0);

    float GetContentLongTextColorAngle(Styling4.RenderContext p0);

    Image GetContentLongTextImage(Styling4.RenderContext p0);

    ImageStyles.ImageStyle2 GetContentLongTextImageStyle(Styling4.RenderContext p0);

    Alignment.BorderImageAlign GetContentLongTextImageAlign(Styling4.RenderContext p0);

    /// <summary>
    /// Padding is the Windows Forms type with separate per-side values, while the adjacent gap is a
    /// single int.
    /// </summary>
    Padding GetContentPadding(Styling4.RenderContext p0);

    int GetContentAdjacentGap(Styling4.RenderContext p0);

    /// <summary>
    /// This is the only member with no render context argument, so it gives one content kind
    /// whatever context is being drawn.
    /// </summary>
    ContentModel2.ContentKind GetContentLayout();
}
