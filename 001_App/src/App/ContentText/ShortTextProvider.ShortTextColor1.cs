/*
 * Decides how each content kind's short text is laid out and which color draws it in a given
 * render context. GetContentShortTextMultiLineH returns layout flags: a reading-datatype context
 * overrides the kind, and otherwise every listed kind gets the same size flag.
 * GetContentShortTextColor1 mostly returns entries of the inherited colorTable by index. It checks
 * extended contexts first, then the IP kind, then the Lowest context, and only then a per-kind
 * switch. An unlisted kind throws ArgumentOutOfRangeException in the layout method, but in the
 * color method only if it gets as far as the final switch.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using Rendering4;
using ContentModel2;
using Styling4;
using Layout2;
using Utilities;
using Resources2;

namespace App.ContentText
{
    public partial class ShortTextProvider : ColorTableBase
    {
        /// <summary>
        /// Returns the layout flags for a kind's short text in context b. The switch below only
        /// decides whether the kind is accepted, because every accepted kind yields the same
        /// result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ShortTextResult GetContentShortTextMultiLineH(ContentKind a, RenderContext b)
        {
            // This runs before the kind is examined, so in a reading-datatype context any kind,
            // even one missing from the switch, gets the combined result and never throws.
            if (IsReadingDatatypeShort(b))
            {
                // The two flags are combined with a bitwise OR, so callers should test for each
                // flag rather than compare for equality.
                return ShortTextResult.MultiLine | ShortTextResult.AccordingShortTextRenderingSize;
            }
            switch (a)
            {
                // All of these labels fall through to one return. For example, Album in an
                // ordinary context returns AccordingShortTextRenderingSize alone, with no
                // MultiLine flag.
                case ContentKind.NoSort:
                case ContentKind.About:
                case ContentKind.Files:
                case ContentKind.Folders:
                case ContentKind.Tracks:
                case ContentKind.InfoDict:
                case ContentKind.Path:
                case ContentKind.PathFilename:
                case ContentKind.Storage:
                case ContentKind.Usage:
                case ContentKind.UsageFreespace:
                case ContentKind.Uptime:
                case ContentKind.Bytes:
                case ContentKind.Duration:
                case ContentKind.CurrentPosition:
                case ContentKind.ChapterTracks:
                // This kind has no named member here, so it is matched by its numeric cast. The
                // same label appears in the color switch, which means both methods accept it.
                case (ContentModel2.ContentKind)16:
                case ContentKind.Album:
                case ContentKind.Artist:
                case ContentKind.Hostname:
                case ContentKind.Date:
                case ContentKind.DateAdded:
                case ContentKind.DateLastPlayed:
                case ContentKind.DateFileCreated:
                case ContentKind.HMSbyte:
                case ContentKind.HMSsbyte:
                case ContentKind.HMSushort:
                case ContentKind.HMSshort:
                case ContentKind.HMSuint:
                case ContentKind.HMSint:
                case ContentKind.HMSfloat:
                case ContentKind.HMSulong:
                case ContentKind.HMSlong:
                case ContentKind.Bitrate:
                case ContentKind.Channels:
                case ContentKind.Samplerate:
                case ContentKind.OS:
                case ContentKind.IP:
                case ContentKind.HMSdouble:
                case ContentKind.NumberOfSamples:
                case ContentKind.CurrentPositionMs:
                case ContentKind.DateFileModified:
                case ContentKind.TrackDate:
                case ContentKind.ChapterIsVBR:
                case ContentKind.ChapterIsCBR:
                case ContentKind.ChapterIsABR:
                case ContentKind.Hits:
                case ContentKind.Caching:
                case ContentKind.NumberOfListens:
                case ContentKind.ChapterDate:
                case ContentKind.ChapterDay:
                case ContentKind.ChapterMonth:
                case ContentKind.Composer:
                case ContentKind.Genre:
                case ContentKind.AlbumArtist:
                case ContentKind.ChapterTitle:
                case ContentKind.ChapterArtist:
                case ContentKind.ChapterSubtitle:
                case ContentKind.ChapterComposer:
                case ContentKind.ChapterGenre:
                case ContentKind.ChapterYear:
                case ContentKind.ChapterStart:
                case ContentKind.ChapterMarks:
                case ContentKind.ChapterPosition:
                    return ShortTextResult.AccordingShortTextRenderingSize;
                default:
                    // The message text comes from a resource lookup by number. The color method
                    // uses the same lookup for its own failure.
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }
        }

        /// <summary>
        /// Returns the short-text color for a kind in context b. The order of the checks matters,
        /// because an earlier rule hides any later case for the same kind and context.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Color GetContentShortTextColor1(ContentKind a, RenderContext b)
        {
            // Extended contexts are settled entirely inside this block. Only the two date kinds
            // and the three ChapterIs kinds get a color, and every other kind returns Color.Empty
            // instead of throwing.
            if (ContextChecks.IsExtended(b))
            {
                switch (a)
                {
                    case ContentKind.DateFileModified:
                    case ContentKind.TrackDate:
                        // Extrahigh, ExtraSubtitle and Extrawide map to indexes 63, 64 and 65. Any
                        // other extended context gives Color.Empty.
                        switch (b)
                        {
                            case RenderContext.Extrahigh:
                                return colorTable[63];
                            case RenderContext.ExtraSubtitle:
                                return colorTable[64];
                            case RenderContext.Extrawide:
                                return colorTable[65];
                        }
                        return System.Drawing.Color.Empty;
                    case ContentKind.ChapterIsVBR:
                    case ContentKind.ChapterIsCBR:
                    case ContentKind.ChapterIsABR:
                        // The cases are listed in a different order, but the mapping follows the
                        // same pattern as above: Extrahigh gives 66, ExtraSubtitle 67 and
                        // Extrawide 68.
                        switch (b)
                        {
                            case RenderContext.ExtraSubtitle:
                                return colorTable[67];
                            case RenderContext.Extrahigh:
                                return colorTable[66];
                            case RenderContext.Extrawide:
                                return colorTable[68];
                        }
                        return System.Drawing.Color.Empty;
                    default:
                        return System.Drawing.Color.Empty;
                }
            }
            // IP is tested before the Lowest rule, so in Lowest it gets index 51 rather than
            // a4ErKEffx5I. Every other context gives 50.
            if (a == ContentKind.IP)
            {
                if (b != RenderContext.Lowest)
                {
                    return colorTable[50];
                }
                return colorTable[51];
            }
            // In Lowest, most kinds collapse to the single field a4ErKEffx5I, and unlisted kinds
            // return it without throwing. The eight excluded kinds continue to the switch. Five of
            // them have their own Lowest branch there, while Hits, Caching and NumberOfListens
            // keep MutedColor.
            if (b == RenderContext.Lowest
                && a != ContentKind.Hits && a != ContentKind.Caching && a != ContentKind.NumberOfListens
                && a != ContentKind.ChapterStart && a != ContentKind.ChapterMarks && a != ContentKind.ChapterPosition
                && a != ContentKind.Uptime && a != ContentKind.InfoDict)
            {
                return a4ErKEffx5I;
            }
            // This is reached only in non-extended contexts, for a kind other than IP, and only
            // when the context is not Lowest or the kind is one of the excluded ones.
            switch (a)
            {
                // All HMS numeric variants share HighlightColor, whatever the context.
                case ContentKind.HMSbyte:
                case ContentKind.HMSsbyte:
                case ContentKind.HMSushort:
                case ContentKind.HMSshort:
                case ContentKind.HMSuint:
                case ContentKind.HMSint:
                case ContentKind.HMSfloat:
                case ContentKind.HMSulong:
                case ContentKind.HMSlong:
                case ContentKind.HMSdouble:
                    return HighlightColor;
                case ContentKind.Bitrate:
                case ContentKind.Channels:
                case ContentKind.Samplerate:
                case ContentKind.NumberOfSamples:
                case ContentKind.CurrentPositionMs:
                    return colorTable[20];
                // OS returns a fixed color instead of a table entry.
                case ContentKind.OS:
                    return System.Drawing.Color.Black;
                // These kinds pass the Lowest rule, so they have their own branch. For example,
                // ChapterMarks in Lowest gives index 177, and in any other context 176.
                case ContentKind.ChapterStart:
                case ContentKind.ChapterMarks:
                case ContentKind.ChapterPosition:
                    if (b == RenderContext.Lowest)
                    {
                        return colorTable[177];
                    }
                    return colorTable[176];
                // Outside extended contexts, these three kinds share index 69, which Files,
                // Folders and Tracks also use in Title.
                case ContentKind.ChapterIsVBR:
                case ContentKind.ChapterIsCBR:
                case ContentKind.ChapterIsABR:
                    return colorTable[69];
                // DateFileModified and TrackDate reach this case only outside extended contexts,
                // because in extended contexts they were answered above.
                case ContentKind.Date:
                case ContentKind.DateAdded:
                case ContentKind.DateLastPlayed:
                case ContentKind.DateFileCreated:
                case ContentKind.DateFileModified:
                case ContentKind.TrackDate:
                case ContentKind.ChapterDate:
                case ContentKind.ChapterDay:
                case ContentKind.ChapterMonth:
                    return colorTable[0];
                case ContentKind.Hits:
                case ContentKind.Caching:
                case ContentKind.NumberOfListens:
                    return MutedColor;
                case ContentKind.Hostname:
                    return colorTable[188];
                // Title picks index 1 and every other context picks index 2. ChapterSubtitle, just
                // below, always gets index 1.
                case ContentKind.NoSort:
                case ContentKind.About:
                case ContentKind.Path:
                case ContentKind.PathFilename:
                case (ContentModel2.ContentKind)16:
                case ContentKind.Album:
                case ContentKind.Artist:
                case ContentKind.Composer:
                case ContentKind.Genre:
                case ContentKind.AlbumArtist:
                case ContentKind.ChapterTitle:
                case ContentKind.ChapterArtist:
                case ContentKind.ChapterComposer:
                case ContentKind.ChapterGenre:
                case ContentKind.ChapterYear:
                    if (b != RenderContext.Title)
                    {
                        return colorTable[2];
                    }
                    return colorTable[1];
                case ContentKind.ChapterSubtitle:
                    return colorTable[1];
                // InfoDict in Lowest returns the field iJarKgs5oee. Every other context defers to
                // GetDefaultTextColor.
                case ContentKind.InfoDict:
                    if (b != RenderContext.Lowest)
                    {
                        return GetDefaultTextColor();
                    }
                    return iJarKgs5oee;
                // Subtitle and CompactSubtitle give index 61, while High, CompactTitle and
                // CompactHigh give 62. Any other context gives 60, but Lowest never lands here
                // because it was answered earlier.
                case ContentKind.Duration:
                case ContentKind.CurrentPosition:
                    switch (b)
                    {
                        case RenderContext.Subtitle:
                        case RenderContext.CompactSubtitle:
                            return colorTable[61];
                        case RenderContext.High:
                        case RenderContext.CompactTitle:
                        case RenderContext.CompactHigh:
                            return colorTable[62];
                        default:
                            return colorTable[60];
                    }
                // Uptime is one of the excluded kinds, so Lowest reaches this case and gets index
                // 185. Other contexts get 183.
                case ContentKind.Uptime:
                    if (b == RenderContext.Lowest)
                    {
                        return colorTable[185];
                    }
                    return colorTable[183];
                case ContentKind.Files:
                case ContentKind.Folders:
                case ContentKind.Tracks:
                case ContentKind.Bytes:
                case ContentKind.ChapterTracks:
                    // In Title, Bytes gets index 0, like the date kinds, while the other counts
                    // get 69. The three compact contexts give 2, and any other context gives 1, so
                    // Tracks in Subtitle returns index 1.
                    switch (b)
                    {
                        case RenderContext.Title:
                            if (a == ContentKind.Bytes)
                            {
                                return colorTable[0];
                            }
                            return colorTable[69];
                        case RenderContext.CompactTitle:
                        case RenderContext.CompactSubtitle:
                        case RenderContext.CompactHigh:
                            return colorTable[2];
                        default:
                            return colorTable[1];
                    }
                // Title gives index 1, and every other context gives index 218.
                case ContentKind.Storage:
                case ContentKind.Usage:
                case ContentKind.UsageFreespace:
                    if (b == RenderContext.Title)
                    {
                        return colorTable[1];
                    }
                    return colorTable[218];
                default:
                    // An unlisted kind only gets here in a non-extended context other than Lowest,
                    // because Lowest answered it earlier.
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }
        }
    }
}
