/*
 * Maps each content kind to the image style, image alignment and long-text font used when drawing
 * that content. All three mappers first ask ContextChecks.IsCustomContext and, when it is true,
 * return a neutral result (None, or a null font) before looking at the content kind. Otherwise a
 * switch covers every listed kind, and an unlisted value throws ArgumentOutOfRangeException with a
 * message taken from ResourceStrings. The font mapper hands back font fields held by this class,
 * and GetContentLongTextNewFont runs DefineFonts before the same lookup.
 */
using System;
using System.Drawing;
using Alignment;
using ContentModel2;
using ImageStyles;
using Rendering4;
using Resources2;
using Styling4;
using Utilities;

namespace App.ContentText
{
    public partial class ShortTextProvider : ColorTableBase
    {
        /// <summary>
        /// Every listed content kind gets ImageBeforeText, so the switch only separates known kinds
        /// from unknown ones. A kind added to ContentKind but not to this list reaches the default
        /// branch and throws, so new kinds must be added here and in the two sibling switches.
        /// </summary>
        public override ImageStyle2 GetContentShortTextImageStyle(ContentKind content, RenderContext context)
        {
            // The custom-context check comes before the switch, so in a custom context even an
            // unlisted content value returns None instead of throwing.
            if (ContextChecks.IsCustomContext(context))
                return ImageStyle2.None;

            switch (content)
            {
                // The cast values 0, 2, 19, 20, 23, 40, 43, 47, 48, 53 and 55 are matched by
                // number and get the same result as the named kinds around them.
                case (ContentModel2.ContentKind)0:
                case ContentKind.Short:
                case (ContentModel2.ContentKind)2:
                case ContentKind.LongTitle:
                case ContentKind.Subtitle:
                case ContentKind.Lyrics:
                case ContentKind.Chapter:
                case ContentKind.Vintage:
                case ContentKind.PathFile:
                case ContentKind.FilenameNoExtension:
                case ContentKind.FilenameExtension:
                case ContentKind.TrackDisc:
                case ContentKind.ChannelsString:
                case ContentKind.FormatString:
                case ContentKind.StreamTypeString:
                case ContentKind.AspectString:
                case ContentKind.PlaylistIndex:
                case ContentKind.PlaylistCount:
                case ContentKind.PlaylistIndexCount:
                case (ContentModel2.ContentKind)19:
                case (ContentModel2.ContentKind)20:
                case ContentKind.Year:
                case ContentKind.Track:
                case (ContentModel2.ContentKind)23:
                case ContentKind.StatusMain:
                case ContentKind.StatusRepeat:
                case ContentKind.StatusVideo:
                case ContentKind.StatusAudio:
                case ContentKind.StatusSpeed:
                case ContentKind.StatusShuffle:
                case ContentKind.StatusMute:
                case ContentKind.StatusCaptions:
                case ContentKind.StatusZoom:
                case ContentKind.MediaPath:
                case ContentKind.Rating:
                case ContentKind.Options:
                case ContentKind.Zoom:
                case ContentKind.Error:
                case ContentKind.StatusSleep:
                case ContentKind.Message:
                case (ContentModel2.ContentKind)40:
                case ContentKind.Size:
                case ContentKind.Warning:
                case (ContentModel2.ContentKind)43:
                case ContentKind.Notice:
                case ContentKind.Codec:
                case ContentKind.AudioBitrate:
                case (ContentModel2.ContentKind)47:
                case (ContentModel2.ContentKind)48:
                case ContentKind.VideoBitrate:
                case ContentKind.VideoWidth:
                case ContentKind.VideoHeight:
                case ContentKind.DateTime:
                case (ContentModel2.ContentKind)53:
                case ContentKind.Elapsed:
                case (ContentModel2.ContentKind)55:
                case ContentKind.Remaining:
                case ContentKind.Rendered:
                case ContentKind.Time:
                case ContentKind.StartTime:
                case ContentKind.EndTime:
                case ContentKind.Directory:
                case ContentKind.Filename:
                case ContentKind.NowPlaying:
                    return ImageStyle2.ImageBeforeText;

                default:
                    // Any value outside the listed set, such as a number cast to ContentKind that
                    // no case names, ends here. The message comes from the resource table by id,
                    // not from a literal.
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }
        }

        /// <summary>
        /// Follows the same pattern as GetContentShortTextImageStyle, with the same case list and
        /// the same default throw. Every listed kind returns ImageFillTextHeight, and a custom
        /// context returns None before the switch.
        /// </summary>
        public override BorderImageAlign GetContentShortTextImageAlign(ContentKind content, RenderContext context)
        {
            if (ContextChecks.IsCustomContext(context))
                return BorderImageAlign.None;

            switch (content)
            {
                case (ContentModel2.ContentKind)0:
                case ContentKind.Short:
                case (ContentModel2.ContentKind)2:
                case ContentKind.LongTitle:
                case ContentKind.Subtitle:
                case ContentKind.Lyrics:
                case ContentKind.Chapter:
                case ContentKind.Vintage:
                case ContentKind.PathFile:
                case ContentKind.FilenameNoExtension:
                case ContentKind.FilenameExtension:
                case ContentKind.TrackDisc:
                case ContentKind.ChannelsString:
                case ContentKind.FormatString:
                case ContentKind.StreamTypeString:
                case ContentKind.AspectString:
                case ContentKind.PlaylistIndex:
                case ContentKind.PlaylistCount:
                case ContentKind.PlaylistIndexCount:
                case (ContentModel2.ContentKind)19:
                case (ContentModel2.ContentKind)20:
                case ContentKind.Year:
                case ContentKind.Track:
                case (ContentModel2.ContentKind)23:
                case ContentKind.StatusMain:
                case ContentKind.StatusRepeat:
                case ContentKind.StatusVideo:
                case ContentKind.StatusAudio:
                case ContentKind.StatusSpeed:
                case ContentKind.StatusShuffle:
                case ContentKind.StatusMute:
                case ContentKind.StatusCaptions:
                case ContentKind.StatusZoom:
                case ContentKind.MediaPath:
                case ContentKind.Rating:
                case ContentKind.Options:
                case ContentKind.Zoom:
                case ContentKind.Error:
                case ContentKind.StatusSleep:
                case ContentKind.Message:
                case (ContentModel2.ContentKind)40:
                case ContentKind.Size:
                case ContentKind.Warning:
                case (ContentModel2.ContentKind)43:
                case ContentKind.Notice:
                case ContentKind.Codec:
                case ContentKind.AudioBitrate:
                case (ContentModel2.ContentKind)47:
                case (ContentModel2.ContentKind)48:
                case ContentKind.VideoBitrate:
                case ContentKind.VideoWidth:
                case ContentKind.VideoHeight:
                case ContentKind.DateTime:
                case (ContentModel2.ContentKind)53:
                case ContentKind.Elapsed:
                case (ContentModel2.ContentKind)55:
                case ContentKind.Remaining:
                case ContentKind.Rendered:
                case ContentKind.Time:
                case ContentKind.StartTime:
                case ContentKind.EndTime:
                case ContentKind.Directory:
                case ContentKind.Filename:
                case ContentKind.NowPlaying:
                    // A single result for all known kinds, so the alignment never depends on which
                    // kind is drawn.
                    return BorderImageAlign.ImageFillTextHeight;

                default:
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }
        }

        /// <summary>
        /// Chooses a font in two stages. Most kinds map straight to one font field, but the
        /// time-like kinds defer to a second switch on the render context. A null result is
        /// possible here for custom contexts, so callers must handle a missing font.
        /// </summary>
        public override Font GetContentLongTextFont(ContentKind content, RenderContext context)
        {
            if (ContextChecks.IsCustomContext(context))
            {
                // This test runs only after IsCustomContext has already returned true. compactFont
                // is therefore reached only when that check counts NowPlaying as custom and the
                // content is Lyrics. Every other custom case returns null.
                if (context == RenderContext.NowPlaying && content == ContentKind.Lyrics)
                    return compactFont;

                return null;
            }

            // format is assigned only in the time-like case group. C# definite assignment still
            // holds at the second switch because every other case either returns or throws.
            RenderContext format;
            switch (content)
            {
                // Lyrics is kept out of the base-font group further down and gets captionFont
                // instead, unlike the image mappers where it shares a result with the title kinds.
                case ContentKind.Lyrics:
                    return captionFont;

                // The status indicators share numberFont.
                case ContentKind.StatusMain:
                case ContentKind.StatusRepeat:
                case ContentKind.StatusVideo:
                case ContentKind.StatusAudio:
                case ContentKind.StatusSpeed:
                case ContentKind.StatusShuffle:
                case ContentKind.StatusMute:
                case ContentKind.StatusCaptions:
                case ContentKind.StatusZoom:
                case ContentKind.StatusSleep:
                    return numberFont;

                // Paths, options, zoom and the message kinds (error, warning, notice, message and
                // value 40) share primaryFont.
                case ContentKind.MediaPath:
                case ContentKind.Options:
                case ContentKind.Zoom:
                case ContentKind.Error:
                case ContentKind.Message:
                case (ContentModel2.ContentKind)40:
                case ContentKind.Warning:
                case ContentKind.Notice:
                    return primaryFont;

                // Metadata fields such as year, track, codec, bitrates and dimensions, plus
                // Directory, Filename and NowPlaying, share regularFont.
                case (ContentModel2.ContentKind)19:
                case (ContentModel2.ContentKind)20:
                case ContentKind.Year:
                case ContentKind.Track:
                case (ContentModel2.ContentKind)23:
                case ContentKind.Rating:
                case ContentKind.Size:
                case (ContentModel2.ContentKind)43:
                case ContentKind.Codec:
                case ContentKind.AudioBitrate:
                case (ContentModel2.ContentKind)47:
                case (ContentModel2.ContentKind)48:
                case ContentKind.VideoBitrate:
                case ContentKind.VideoWidth:
                case ContentKind.VideoHeight:
                case ContentKind.Directory:
                case ContentKind.Filename:
                case ContentKind.NowPlaying:
                    return regularFont;

                // These three use boldFont2, which is also the font the context switch below falls
                // back to.
                case ContentKind.Elapsed:
                case ContentKind.Remaining:
                case ContentKind.Rendered:
                    return boldFont2;

                // Time-of-day and date kinds do not return here. They break out with format set to
                // the render context, so their font depends on where they are drawn.
                case ContentKind.DateTime:
                case (ContentModel2.ContentKind)53:
                case (ContentModel2.ContentKind)55:
                case ContentKind.Time:
                case ContentKind.StartTime:
                case ContentKind.EndTime:
                    format = context;
                    break;

                // Title, subtitle, file-name parts and playlist position kinds share baseFont.
                case (ContentModel2.ContentKind)0:
                case ContentKind.Short:
                case (ContentModel2.ContentKind)2:
                case ContentKind.LongTitle:
                case ContentKind.Subtitle:
                case ContentKind.Chapter:
                case ContentKind.Vintage:
                case ContentKind.PathFile:
                case ContentKind.FilenameNoExtension:
                case ContentKind.FilenameExtension:
                case ContentKind.TrackDisc:
                case ContentKind.ChannelsString:
                case ContentKind.FormatString:
                case ContentKind.StreamTypeString:
                case ContentKind.AspectString:
                case ContentKind.PlaylistIndex:
                case ContentKind.PlaylistCount:
                case ContentKind.PlaylistIndexCount:
                    return baseFont;

                default:
                    // Only values missing from every group above reach this throw, including in a
                    // non-custom context.
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }

            // Worked case: StartTime in the Smart context gives italicFont, while StartTime in
            // FreeDesktop gives boldFont2. Fixed, Smart and Wide all give italicFont.
            switch (format)
            {
                case RenderContext.Fixed:
                    return italicFont;

                case RenderContext.FreeDesktop:
                    return boldFont2;

                case RenderContext.Smart:
                    return italicFont;

                case RenderContext.Wide:
                    return italicFont;

                default:
                    // Any context not named above gets boldFont2, so this switch never throws and
                    // never returns null.
                    return boldFont2;
            }
        }

        /// <summary>
        /// Runs DefineFonts first, then the same lookup as GetContentLongTextFont, with the same
        /// null result for custom contexts and the same throw for unknown kinds. The order matters
        /// because the lookup returns whatever font objects the fields hold at that moment.
        /// </summary>
        public override Font GetContentLongTextNewFont(ContentKind content, RenderContext context)
        {
            DefineFonts();
            return GetContentLongTextFont(content, context);
        }
    }
}
