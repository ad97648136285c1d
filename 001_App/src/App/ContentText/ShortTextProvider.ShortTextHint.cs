/*
 * Answers three per-kind questions about how a content item's short text is presented: which hint
 * kind applies, whether a prefix is shown, and whether the text is drawn on one line or several.
 * Each override first tests the render context. When the context counts as reduced, it returns a
 * fixed answer without looking at the kind. Otherwise a switch over the content kind picks the
 * result. The three methods do not call one another, so callers may use them in any order. Any
 * kind that no case lists ends in an ArgumentOutOfRangeException.
 */
using System;
using System.Runtime.CompilerServices;
using TextPrefixes;
using TextLayout;

namespace App.ContentText
{
    public partial class ShortTextProvider : Rendering4.ColorTableBase
    {
        /// <summary>
        /// Overrides the base hint lookup, and NoInlining keeps the JIT from inlining it into
        /// callers. Every listed kind, Kind00 through Kind63 (64 cases), gets the same answer,
        /// Title. The switch therefore does not tell the kinds apart; it separates listed kinds,
        /// which get Title, from anything else, which throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public override TextHintKind GetContentShortTextHint(ContentModel2.ContentKind kind, Styling4.RenderContext context)
        {
            // The reduced-context check runs before the kind is validated. A reduced context
            // therefore returns Unspecified even for a kind that would otherwise throw in the
            // default branch.
            if (IsReducedContext(context))
                return TextHintKind.Unspecified;
            // A kind added to the enum later must be added to this case list, or it will reach the
            // default branch and throw instead of returning Title.
            switch (kind)
            {
                case ContentModel2.ContentKind.Kind00:
                case ContentModel2.ContentKind.Kind01:
                case ContentModel2.ContentKind.Kind02:
                case ContentModel2.ContentKind.Kind03:
                case ContentModel2.ContentKind.Kind04:
                case ContentModel2.ContentKind.Kind05:
                case ContentModel2.ContentKind.Kind06:
                case ContentModel2.ContentKind.Kind07:
                case ContentModel2.ContentKind.Kind08:
                case ContentModel2.ContentKind.Kind09:
                case ContentModel2.ContentKind.Kind10:
                case ContentModel2.ContentKind.Kind11:
                case ContentModel2.ContentKind.Kind12:
                case ContentModel2.ContentKind.Kind13:
                case ContentModel2.ContentKind.Kind14:
                case ContentModel2.ContentKind.Kind15:
                case ContentModel2.ContentKind.Kind16:
                case ContentModel2.ContentKind.Kind17:
                case ContentModel2.ContentKind.Kind18:
                case ContentModel2.ContentKind.Kind19:
                case ContentModel2.ContentKind.Kind20:
                case ContentModel2.ContentKind.Kind21:
                case ContentModel2.ContentKind.Kind22:
                case ContentModel2.ContentKind.Kind23:
                case ContentModel2.ContentKind.Kind24:
                case ContentModel2.ContentKind.Kind25:
                case ContentModel2.ContentKind.Kind26:
                case ContentModel2.ContentKind.Kind27:
                case ContentModel2.ContentKind.Kind28:
                case ContentModel2.ContentKind.Kind29:
                case ContentModel2.ContentKind.Kind30:
                case ContentModel2.ContentKind.Kind31:
                case ContentModel2.ContentKind.Kind32:
                case ContentModel2.ContentKind.Kind33:
                case ContentModel2.ContentKind.Kind34:
                case ContentModel2.ContentKind.Kind35:
                case ContentModel2.ContentKind.Kind36:
                case ContentModel2.ContentKind.Kind37:
                case ContentModel2.ContentKind.Kind38:
                case ContentModel2.ContentKind.Kind39:
                case ContentModel2.ContentKind.Kind40:
                case ContentModel2.ContentKind.Kind41:
                case ContentModel2.ContentKind.Kind42:
                case ContentModel2.ContentKind.Kind43:
                case ContentModel2.ContentKind.Kind44:
                case ContentModel2.ContentKind.Kind45:
                case ContentModel2.ContentKind.Kind46:
                case ContentModel2.ContentKind.Kind47:
                case ContentModel2.ContentKind.Kind48:
                case ContentModel2.ContentKind.Kind49:
                case ContentModel2.ContentKind.Kind50:
                case ContentModel2.ContentKind.Kind51:
                case ContentModel2.ContentKind.Kind52:
                case ContentModel2.ContentKind.Kind53:
                case ContentModel2.ContentKind.Kind54:
                case ContentModel2.ContentKind.Kind55:
                case ContentModel2.ContentKind.Kind56:
                case ContentModel2.ContentKind.Kind57:
                case ContentModel2.ContentKind.Kind58:
                case ContentModel2.ContentKind.Kind59:
                case ContentModel2.ContentKind.Kind60:
                case ContentModel2.ContentKind.Kind61:
                case ContentModel2.ContentKind.Kind62:
                case ContentModel2.ContentKind.Kind63:
                    return TextHintKind.Title;
                // Reached for any value not named above, such as an integer cast to ContentKind
                // outside the listed members. The exception message is loaded by numeric key from
                // the resource strings.
                default:
                    throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
        }

        /// <summary>
        /// Splits the 64 kinds into two groups. 42 of them return Prefix and 22 return None. For
        /// example, Kind18 falls in the first list and yields Prefix, while Kind19 falls in the
        /// second and yields None.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public override PrefixResult GetContentShortTextPrefix(ContentModel2.ContentKind kind, Styling4.RenderContext context)
        {
            // This method tests the context through Utilities.ContextChecks.IsReduced rather than
            // the IsReducedContext helper used by the other two methods. A change to one of the
            // two checks does not carry over to the other.
            if (Utilities.ContextChecks.IsReduced(context))
                return PrefixResult.Unspecified;
            // Each kind appears in exactly one of the two groups, so every kind from Kind00 to
            // Kind63 has a defined answer. When moving a kind between the groups, remove it from
            // its old list, because C# rejects a duplicate case label at compile time.
            switch (kind)
            {
                // Prefix group: Kind00–Kind18, Kind21–Kind22, Kind37, Kind41–Kind45 and
                // Kind49–Kind63. The ranges are not contiguous, so check the exact list before
                // assuming a neighbour behaves the same.
                case ContentModel2.ContentKind.Kind00:
                case ContentModel2.ContentKind.Kind01:
                case ContentModel2.ContentKind.Kind02:
                case ContentModel2.ContentKind.Kind03:
                case ContentModel2.ContentKind.Kind04:
                case ContentModel2.ContentKind.Kind05:
                case ContentModel2.ContentKind.Kind06:
                case ContentModel2.ContentKind.Kind07:
                case ContentModel2.ContentKind.Kind08:
                case ContentModel2.ContentKind.Kind09:
                case ContentModel2.ContentKind.Kind10:
                case ContentModel2.ContentKind.Kind11:
                case ContentModel2.ContentKind.Kind12:
                case ContentModel2.ContentKind.Kind13:
                case ContentModel2.ContentKind.Kind14:
                case ContentModel2.ContentKind.Kind15:
                case ContentModel2.ContentKind.Kind16:
                case ContentModel2.ContentKind.Kind17:
                case ContentModel2.ContentKind.Kind18:
                case ContentModel2.ContentKind.Kind21:
                case ContentModel2.ContentKind.Kind22:
                case ContentModel2.ContentKind.Kind37:
                case ContentModel2.ContentKind.Kind41:
                case ContentModel2.ContentKind.Kind42:
                case ContentModel2.ContentKind.Kind43:
                case ContentModel2.ContentKind.Kind44:
                case ContentModel2.ContentKind.Kind45:
                case ContentModel2.ContentKind.Kind49:
                case ContentModel2.ContentKind.Kind50:
                case ContentModel2.ContentKind.Kind51:
                case ContentModel2.ContentKind.Kind52:
                case ContentModel2.ContentKind.Kind53:
                case ContentModel2.ContentKind.Kind54:
                case ContentModel2.ContentKind.Kind55:
                case ContentModel2.ContentKind.Kind56:
                case ContentModel2.ContentKind.Kind57:
                case ContentModel2.ContentKind.Kind58:
                case ContentModel2.ContentKind.Kind59:
                case ContentModel2.ContentKind.Kind60:
                case ContentModel2.ContentKind.Kind61:
                case ContentModel2.ContentKind.Kind62:
                case ContentModel2.ContentKind.Kind63:
                    return PrefixResult.Prefix;
                // None group: Kind19–Kind20, Kind23–Kind36, Kind38–Kind40 and Kind46–Kind48, which
                // makes 22 kinds. Together with the 42 in the Prefix group, these cover all 64
                // kinds.
                case ContentModel2.ContentKind.Kind19:
                case ContentModel2.ContentKind.Kind20:
                case ContentModel2.ContentKind.Kind23:
                case ContentModel2.ContentKind.Kind24:
                case ContentModel2.ContentKind.Kind25:
                case ContentModel2.ContentKind.Kind26:
                case ContentModel2.ContentKind.Kind27:
                case ContentModel2.ContentKind.Kind28:
                case ContentModel2.ContentKind.Kind29:
                case ContentModel2.ContentKind.Kind30:
                case ContentModel2.ContentKind.Kind31:
                case ContentModel2.ContentKind.Kind32:
                case ContentModel2.ContentKind.Kind33:
                case ContentModel2.ContentKind.Kind34:
                case ContentModel2.ContentKind.Kind35:
                case ContentModel2.ContentKind.Kind36:
                case ContentModel2.ContentKind.Kind38:
                case ContentModel2.ContentKind.Kind39:
                case ContentModel2.ContentKind.Kind40:
                case ContentModel2.ContentKind.Kind46:
                case ContentModel2.ContentKind.Kind47:
                case ContentModel2.ContentKind.Kind48:
                    return PrefixResult.None;
                // The default branch throws with the same resource key as the other two methods,
                // so an unlisted kind fails the same way whichever question is asked.
                default:
                    throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
        }

        /// <summary>
        /// Chooses the draw mode for short text. All 64 listed kinds return singleline. The only
        /// path that yields multiline is the reduced-context shortcut, so the answer depends on the
        /// context, not on the kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public override Chrome.BackDrawMode GetContentShortTextMultiLine(ContentModel2.ContentKind kind, Styling4.RenderContext context)
        {
            // Unlike the other two methods, whose reduced-context answer is Unspecified, this
            // shortcut returns a concrete mode, multiline. A caller in a reduced context therefore
            // gets multiline even for a kind the switch would reject.
            if (IsReducedContext(context))
                return Chrome.BackDrawMode.multiline;
            // As in the hint method, every listed kind shares one result. The case list only keeps
            // unlisted kinds from silently receiving singleline.
            switch (kind)
            {
                case ContentModel2.ContentKind.Kind00:
                case ContentModel2.ContentKind.Kind01:
                case ContentModel2.ContentKind.Kind02:
                case ContentModel2.ContentKind.Kind03:
                case ContentModel2.ContentKind.Kind04:
                case ContentModel2.ContentKind.Kind05:
                case ContentModel2.ContentKind.Kind06:
                case ContentModel2.ContentKind.Kind07:
                case ContentModel2.ContentKind.Kind08:
                case ContentModel2.ContentKind.Kind09:
                case ContentModel2.ContentKind.Kind10:
                case ContentModel2.ContentKind.Kind11:
                case ContentModel2.ContentKind.Kind12:
                case ContentModel2.ContentKind.Kind13:
                case ContentModel2.ContentKind.Kind14:
                case ContentModel2.ContentKind.Kind15:
                case ContentModel2.ContentKind.Kind16:
                case ContentModel2.ContentKind.Kind17:
                case ContentModel2.ContentKind.Kind18:
                case ContentModel2.ContentKind.Kind19:
                case ContentModel2.ContentKind.Kind20:
                case ContentModel2.ContentKind.Kind21:
                case ContentModel2.ContentKind.Kind22:
                case ContentModel2.ContentKind.Kind23:
                case ContentModel2.ContentKind.Kind24:
                case ContentModel2.ContentKind.Kind25:
                case ContentModel2.ContentKind.Kind26:
                case ContentModel2.ContentKind.Kind27:
                case ContentModel2.ContentKind.Kind28:
                case ContentModel2.ContentKind.Kind29:
                case ContentModel2.ContentKind.Kind30:
                case ContentModel2.ContentKind.Kind31:
                case ContentModel2.ContentKind.Kind32:
                case ContentModel2.ContentKind.Kind33:
                case ContentModel2.ContentKind.Kind34:
                case ContentModel2.ContentKind.Kind35:
                case ContentModel2.ContentKind.Kind36:
                case ContentModel2.ContentKind.Kind37:
                case ContentModel2.ContentKind.Kind38:
                case ContentModel2.ContentKind.Kind39:
                case ContentModel2.ContentKind.Kind40:
                case ContentModel2.ContentKind.Kind41:
                case ContentModel2.ContentKind.Kind42:
                case ContentModel2.ContentKind.Kind43:
                case ContentModel2.ContentKind.Kind44:
                case ContentModel2.ContentKind.Kind45:
                case ContentModel2.ContentKind.Kind46:
                case ContentModel2.ContentKind.Kind47:
                case ContentModel2.ContentKind.Kind48:
                case ContentModel2.ContentKind.Kind49:
                case ContentModel2.ContentKind.Kind50:
                case ContentModel2.ContentKind.Kind51:
                case ContentModel2.ContentKind.Kind52:
                case ContentModel2.ContentKind.Kind53:
                case ContentModel2.ContentKind.Kind54:
                case ContentModel2.ContentKind.Kind55:
                case ContentModel2.ContentKind.Kind56:
                case ContentModel2.ContentKind.Kind57:
                case ContentModel2.ContentKind.Kind58:
                case ContentModel2.ContentKind.Kind59:
                case ContentModel2.ContentKind.Kind60:
                case ContentModel2.ContentKind.Kind61:
                case ContentModel2.ContentKind.Kind62:
                case ContentModel2.ContentKind.Kind63:
                    // Returned for every kind from Kind00 to Kind63 when the context is not
                    // reduced.
                    return Chrome.BackDrawMode.singleline;
                // Any value outside the listed kinds throws here, using the same resource-string
                // message as the other two lookups.
                default:
                    throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
        }
    }
}
