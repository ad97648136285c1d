/*
 * Answers per-element style questions for content text: given a content kind and a render context,
 * each override returns a short-text image alignment, a long-text font or a long-text fitting
 * hint. Each method first passes the render context to Utilities.ContextChecks.IsStatusContext. A
 * status context short-circuits to a fixed answer: None, Inherit, or null for fonts except one
 * pairing. Only other contexts reach the switch on content kind. The three switches on content
 * kind accept the same 64 kinds and throw ArgumentOutOfRangeException for any other value, with a
 * message fetched from the resource strings. Fonts are read from class members rather than built
 * here, and only GetContentLongTextNewFont calls EnsureFonts before reading them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ContentKind = ContentModel2.ContentKind;
using RenderContext = Styling4.RenderContext;
using BorderImageAlign = Alignment.BorderImageAlign;
using TextHintKind = TextLayout.TextHintKind;

namespace RibbonRendering
{
    public partial class BackgroundStyleProvider : Rendering4.ColorTableBase
    {
        /// <summary>
        /// NoInlining stops the JIT from inlining this override, so it keeps its own call frame.
        /// The alignment depends only on whether the context is a status one and whether the kind
        /// is known, never on which known kind it is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override BorderImageAlign GetContentShortTextImageAlign(ContentKind rcContentType,
                                                                       RenderContext rcDisplayStatus)
        {
            // The default value is only a placeholder: a status context returns before the switch,
            // so the switch always sees the caller's kind.
            var rcContentTypeIgnoreStatus = default(ContentKind);
            if (!Utilities.ContextChecks.IsStatusContext(rcDisplayStatus))
            {
                rcContentTypeIgnoreStatus = rcContentType;
            }
            else
            {
                // Status contexts get no border image alignment whatever the kind, so even an
                // unknown kind does not throw on this path.
                return BorderImageAlign.None;
            }
            // Every listed kind maps to Center; for example rcTitle in a non-status context gives
            // Center, while the same rcTitle in a status context already returned None above.
            switch (rcContentTypeIgnoreStatus)
            {
                case ContentKind.rcIndex:
                case ContentKind.rcTitle:
                case ContentKind.rcArtist:
                case ContentKind.rcAlbum:
                case ContentKind.rcGenre:
                case ContentKind.rcTotalTime:
                case ContentKind.rcYear:
                case ContentKind.rcTrackNumber:
                case ContentKind.rcDiscNumber:
                case ContentKind.rcComposer:
                case ContentKind.rcComment:
                case ContentKind.rcBitrate:
                case ContentKind.rcSampleRate:
                case ContentKind.rcChannels:
                case ContentKind.rcFileSize:
                case ContentKind.rcFileName:
                case ContentKind.rcFilePath:
                case ContentKind.rcFormat:
                case ContentKind.rcRating:
                case ContentKind.rcPlayCount:
                case ContentKind.rcLastPlayed:
                case ContentKind.rcDateAdded:
                case ContentKind.rcAlbumArtist:
                case ContentKind.rcConductor:
                case ContentKind.rcRowPrefix:
                case ContentKind.rcRowText1:
                case ContentKind.rcRowText2:
                case ContentKind.rcRowText3:
                case ContentKind.rcGroupHeader:
                case ContentKind.rcGroupFooter:
                case ContentKind.rcGroupItemCount:
                case ContentKind.rcGroupTotalTime:
                case ContentKind.rcGroupTitle:
                case ContentKind.rcNowPlayingIndex:
                case ContentKind.rcNowPlayingTitle:
                case ContentKind.rcNowPlayingArtist:
                case ContentKind.rcNowPlayingAlbum:
                case ContentKind.rcNowPlayingTime:
                case ContentKind.rcGroupSubtitle:
                case ContentKind.rcElapsedTime:
                case ContentKind.rcRemainingTime:
                case ContentKind.rcQueueIndex:
                case ContentKind.rcQueueTitle:
                case ContentKind.rcQueueLength:
                case ContentKind.rcPlaylistName:
                case ContentKind.rcPlaylistItemCount:
                case ContentKind.rcPlaylistTotalTime:
                case ContentKind.rcSelectionCount:
                case ContentKind.rcSelectionTime:
                case ContentKind.rcStatusText:
                case ContentKind.rcHintText:
                case ContentKind.rcEmptyText:
                case ContentKind.rcLeftCornerTextA:
                case ContentKind.rcLeftCornerTextB:
                case ContentKind.rcRightCornerTextA:
                case ContentKind.rcRightCornerTextB:
                case ContentKind.rcFootnoteA:
                case ContentKind.rcFootnoteB:
                case ContentKind.rcTagA:
                case ContentKind.rcTagB:
                case ContentKind.rcTagC:
                case ContentKind.rcBpm:
                case ContentKind.rcKey:
                case ContentKind.rcLyrics:
                    return BorderImageAlign.Center;
                default:
                    // Any kind outside the list, such as an integer cast to the enum that it does
                    // not name, lands here. The message is looked up by numeric id, the same id
                    // the other two switches use.
                    throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
        }

        /// <summary>
        /// Picks the long-text font in two stages. Status contexts are settled first and can yield
        /// null. Other contexts then map the kind to one of the font members, and six kinds also
        /// depend on the interaction state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Font GetContentLongTextFont(ContentKind rcContentType,
                                                    RenderContext rcDisplayStatus)
        {
            if (Utilities.ContextChecks.IsStatusContext(rcDisplayStatus))
            {
                // Inside a status context, only the rcRowText2 render context paired with the
                // rcTotalTime kind yields a font. rcTotalTime under any other status context, or
                // any other kind, falls through to null.
                if (rcDisplayStatus == RenderContext.rcRowText2)
                {
                    if (rcContentType == ContentKind.rcTotalTime)
                    {
                        return SpecialFont;
                    }
                }

                // Callers get null rather than an exception here, even for kinds the switch below
                // would reject.
                return null;
            }

            // From here on the context is known not to be a status one, and the nested switch on
            // rcDisplayStatus below relies on that.
            ContentKind rcContentTypeIgnoreStatus = rcContentType;
            switch (rcContentTypeIgnoreStatus)
            {
                case ContentKind.rcRowPrefix:
                case ContentKind.rcRowText1:
                case ContentKind.rcRowText2:
                case ContentKind.rcRowText3:
                case ContentKind.rcGroupHeader:
                case ContentKind.rcGroupFooter:
                case ContentKind.rcGroupItemCount:
                case ContentKind.rcGroupTotalTime:
                case ContentKind.rcGroupTitle:
                case ContentKind.rcGroupSubtitle:
                    return HeaderFont;

                // rcNowPlayingTitle is not in this group and gets captionFont below, so the
                // now-playing kinds do not share one font.
                case ContentKind.rcNowPlayingIndex:
                case ContentKind.rcNowPlayingArtist:
                case ContentKind.rcNowPlayingAlbum:
                case ContentKind.rcNowPlayingTime:
                case ContentKind.rcElapsedTime:
                case ContentKind.rcRemainingTime:
                case ContentKind.rcQueueTitle:
                case ContentKind.rcPlaylistName:
                    return menuFontSized;

                // rcQueueIndex and rcQueueLength use captionFont while rcQueueTitle above uses
                // menuFontSized.
                case ContentKind.rcPlayCount:
                case ContentKind.rcLastPlayed:
                case ContentKind.rcDateAdded:
                case ContentKind.rcAlbumArtist:
                case ContentKind.rcConductor:
                case ContentKind.rcNowPlayingTitle:
                case ContentKind.rcQueueIndex:
                case ContentKind.rcQueueLength:
                case ContentKind.rcPlaylistItemCount:
                case ContentKind.rcPlaylistTotalTime:
                case ContentKind.rcSelectionCount:
                case ContentKind.rcSelectionTime:
                case ContentKind.rcStatusText:
                case ContentKind.rcHintText:
                case ContentKind.rcEmptyText:
                case ContentKind.rcBpm:
                case ContentKind.rcKey:
                case ContentKind.rcLyrics:
                    return captionFont;

                // rcRightCornerTextA is always small, while its partner rcRightCornerTextB below
                // turns italic in some states.
                case ContentKind.rcRightCornerTextA:
                case ContentKind.rcFootnoteA:
                case ContentKind.rcFootnoteB:
                    return SmallFont;

                case ContentKind.rcLeftCornerTextA:
                case ContentKind.rcLeftCornerTextB:
                case ContentKind.rcRightCornerTextB:
                case ContentKind.rcTagA:
                case ContentKind.rcTagB:
                case ContentKind.rcTagC:
                    // Here the font depends on interaction state. For example, rcTagA under
                    // rcStateHot gives ItalicFont, while rcTagA under any other non-status context
                    // gives SmallFont.
                    switch (rcDisplayStatus)
                    {
                        case RenderContext.rcStateHot:
                        case RenderContext.rcStatePressed:
                        case RenderContext.rcStateDisabled:
                            return ItalicFont;
                        default:
                            return SmallFont;
                    }

                // rcTotalTime sits among these track-metadata kinds in the other two switches but
                // is split out to NoteFont here.
                case ContentKind.rcIndex:
                case ContentKind.rcTitle:
                case ContentKind.rcArtist:
                case ContentKind.rcAlbum:
                case ContentKind.rcGenre:
                case ContentKind.rcYear:
                case ContentKind.rcTrackNumber:
                case ContentKind.rcDiscNumber:
                case ContentKind.rcComposer:
                case ContentKind.rcComment:
                case ContentKind.rcBitrate:
                case ContentKind.rcSampleRate:
                case ContentKind.rcChannels:
                case ContentKind.rcFileSize:
                case ContentKind.rcFileName:
                case ContentKind.rcFilePath:
                case ContentKind.rcFormat:
                case ContentKind.rcRating:
                    return LabelFont;

                case ContentKind.rcTotalTime:
                    return NoteFont;

                default:
                    // Unknown kinds throw only after the status check, so a status context returns
                    // null for them instead of throwing.
                    throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
        }

        /// <summary>
        /// Calls EnsureFonts before handing the kind and context to GetLongTextNewFontCore.
        /// Reversing the two calls would let the core lookup run before that preparation.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Font GetContentLongTextNewFont(ContentKind rcContentType,
                                                       RenderContext rcDisplayStatus)
        {
            EnsureFonts();
            return GetLongTextNewFontCore(rcContentType, rcDisplayStatus);
        }

        /// <summary>
        /// Status contexts return Inherit before the kind is inspected, so an unknown kind in a
        /// status context does not throw.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override TextHintKind GetContentLongTextHint(ContentKind rcContentType,
                                                            RenderContext
                                                                rcDisplayStatus)
        {
            if (Utilities.ContextChecks.IsStatusContext(rcDisplayStatus))
            {
                return TextHintKind.Inherit;
            }

            ContentKind rcContentTypeIgnoreStatus = rcContentType;
            // Every listed kind gets NormalFit, so in non-status contexts the hint only tells
            // known kinds from unknown ones.
            switch (rcContentTypeIgnoreStatus)
            {
                case ContentKind.rcIndex:
                case ContentKind.rcTitle:
                case ContentKind.rcArtist:
                case ContentKind.rcAlbum:
                case ContentKind.rcGenre:
                case ContentKind.rcTotalTime:
                case ContentKind.rcYear:
                case ContentKind.rcTrackNumber:
                case ContentKind.rcDiscNumber:
                case ContentKind.rcComposer:
                case ContentKind.rcComment:
                case ContentKind.rcBitrate:
                case ContentKind.rcSampleRate:
                case ContentKind.rcChannels:
                case ContentKind.rcFileSize:
                case ContentKind.rcFileName:
                case ContentKind.rcFilePath:
                case ContentKind.rcFormat:
                case ContentKind.rcRating:
                case ContentKind.rcPlayCount:
                case ContentKind.rcLastPlayed:
                case ContentKind.rcDateAdded:
                case ContentKind.rcAlbumArtist:
                case ContentKind.rcConductor:
                case ContentKind.rcRowPrefix:
                case ContentKind.rcRowText1:
                case ContentKind.rcRowText2:
                case ContentKind.rcRowText3:
                case ContentKind.rcGroupHeader:
                case ContentKind.rcGroupFooter:
                case ContentKind.rcGroupItemCount:
                case ContentKind.rcGroupTotalTime:
                case ContentKind.rcGroupTitle:
                case ContentKind.rcNowPlayingIndex:
                case ContentKind.rcNowPlayingTitle:
                case ContentKind.rcNowPlayingArtist:
                case ContentKind.rcNowPlayingAlbum:
                case ContentKind.rcNowPlayingTime:
                case ContentKind.rcGroupSubtitle:
                case ContentKind.rcElapsedTime:
                case ContentKind.rcRemainingTime:
                case ContentKind.rcQueueIndex:
                case ContentKind.rcQueueTitle:
                case ContentKind.rcQueueLength:
                case ContentKind.rcPlaylistName:
                case ContentKind.rcPlaylistItemCount:
                case ContentKind.rcPlaylistTotalTime:
                case ContentKind.rcSelectionCount:
                case ContentKind.rcSelectionTime:
                case ContentKind.rcStatusText:
                case ContentKind.rcHintText:
                case ContentKind.rcEmptyText:
                case ContentKind.rcLeftCornerTextA:
                case ContentKind.rcLeftCornerTextB:
                case ContentKind.rcRightCornerTextA:
                case ContentKind.rcRightCornerTextB:
                case ContentKind.rcFootnoteA:
                case ContentKind.rcFootnoteB:
                case ContentKind.rcTagA:
                case ContentKind.rcTagB:
                case ContentKind.rcTagC:
                case ContentKind.rcBpm:
                case ContentKind.rcKey:
                case ContentKind.rcLyrics:
                    return TextHintKind.NormalFit;

                default:
                    // As in the other switches, only a non-status context can reach this throw.
                    throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
        }
    }
}
