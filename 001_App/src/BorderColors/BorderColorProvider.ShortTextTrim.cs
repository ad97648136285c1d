/*
 * Overrides three lookups from ColorTableBase, each taking a content kind and a render context.
 * Each method first passes the context to ContextChecks.UsesDefault, and when that reports true it
 * returns its "off" or "not set" value without looking at the kind. Otherwise a switch maps the
 * kind. The multi-line and trimming lookups give one answer for every member from Kind0 to Kind63,
 * while the horizontal lookup splits those same sixty-four kinds among Left, Center and Right. The
 * methods share no state, so they can be called in any order, and a kind outside Kind0 to Kind63
 * raises ArgumentOutOfRangeException.
 */
using System;
using System.Runtime.CompilerServices;
using System.Reflection.Emit;
using System.Windows.Forms;
using Chrome;
using ContentModel2;
using Layout2;
using Resources2;
using Rendering4;
using Styling4;
using Utilities;

namespace BorderColors
{
        public partial class BorderColorProvider : ColorTableBase
        {
            /// <summary>
            /// Tells whether short text for a content kind may span several lines. NoInlining keeps
            /// this override as its own call frame rather than folding it into callers.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public override BackDrawMode GetContentShortTextMultiLine(ContentKind kind, RenderContext context)
            {
                // The context check comes before the kind check, so a context that uses the
                // defaults gets Off even for a kind the switch would reject.
                if (ContextChecks.UsesDefault(context))
                    return BackDrawMode.Off;

                // All sixty-four named kinds share one answer. Listing them explicitly, instead of
                // using a default branch, is what lets any other value reach the throw below.
                switch (kind)
                {
                    case ContentKind.Kind0: case ContentKind.Kind1: case ContentKind.Kind2: case ContentKind.Kind3:
                    case ContentKind.Kind4: case ContentKind.Kind5: case ContentKind.Kind6: case ContentKind.Kind7:
                    case ContentKind.Kind8: case ContentKind.Kind9: case ContentKind.Kind10: case ContentKind.Kind11:
                    case ContentKind.Kind12: case ContentKind.Kind13: case ContentKind.Kind14: case ContentKind.Kind15:
                    case ContentKind.Kind16: case ContentKind.Kind17: case ContentKind.Kind18: case ContentKind.Kind19:
                    case ContentKind.Kind20: case ContentKind.Kind21: case ContentKind.Kind22: case ContentKind.Kind23:
                    case ContentKind.Kind24: case ContentKind.Kind25: case ContentKind.Kind26: case ContentKind.Kind27:
                    case ContentKind.Kind28: case ContentKind.Kind29: case ContentKind.Kind30: case ContentKind.Kind31:
                    case ContentKind.Kind32: case ContentKind.Kind33: case ContentKind.Kind34: case ContentKind.Kind35:
                    case ContentKind.Kind36: case ContentKind.Kind37: case ContentKind.Kind38: case ContentKind.Kind39:
                    case ContentKind.Kind40: case ContentKind.Kind41: case ContentKind.Kind42: case ContentKind.Kind43:
                    case ContentKind.Kind44: case ContentKind.Kind45: case ContentKind.Kind46: case ContentKind.Kind47:
                    case ContentKind.Kind48: case ContentKind.Kind49: case ContentKind.Kind50: case ContentKind.Kind51:
                    case ContentKind.Kind52: case ContentKind.Kind53: case ContentKind.Kind54: case ContentKind.Kind55:
                    case ContentKind.Kind56: case ContentKind.Kind57: case ContentKind.Kind58: case ContentKind.Kind59:
                    case ContentKind.Kind60: case ContentKind.Kind61: case ContentKind.Kind62: case ContentKind.Kind63:
                        return BackDrawMode.On;
                    default:
                        // Reached for a ContentKind value not named above, for example an integer
                        // cast to the enum. The message comes from the resource table under the
                        // same key as in the other two lookups.
                        throw new global::System.ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
                }
            }

            /// <summary>
            /// Gives the trimming mode for short text of a content kind. Its shape matches the
            /// multi-line lookup: a default-context result first, then one result for every kind
            /// from Kind0 to Kind63.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public override TextTrimming.TrimResult GetContentShortTextTrim(ContentKind kind, RenderContext context)
            {
                // NotSet here plays the same role as Off in the multi-line lookup. The caller gets
                // no trimming decision from this provider for a default context.
                if (ContextChecks.UsesDefault(context))
                    return TextTrimming.TrimResult.NotSet;

                switch (kind)
                {
                    case ContentKind.Kind0: case ContentKind.Kind1: case ContentKind.Kind2: case ContentKind.Kind3:
                    case ContentKind.Kind4: case ContentKind.Kind5: case ContentKind.Kind6: case ContentKind.Kind7:
                    case ContentKind.Kind8: case ContentKind.Kind9: case ContentKind.Kind10: case ContentKind.Kind11:
                    case ContentKind.Kind12: case ContentKind.Kind13: case ContentKind.Kind14: case ContentKind.Kind15:
                    case ContentKind.Kind16: case ContentKind.Kind17: case ContentKind.Kind18: case ContentKind.Kind19:
                    case ContentKind.Kind20: case ContentKind.Kind21: case ContentKind.Kind22: case ContentKind.Kind23:
                    case ContentKind.Kind24: case ContentKind.Kind25: case ContentKind.Kind26: case ContentKind.Kind27:
                    case ContentKind.Kind28: case ContentKind.Kind29: case ContentKind.Kind30: case ContentKind.Kind31:
                    case ContentKind.Kind32: case ContentKind.Kind33: case ContentKind.Kind34: case ContentKind.Kind35:
                    case ContentKind.Kind36: case ContentKind.Kind37: case ContentKind.Kind38: case ContentKind.Kind39:
                    case ContentKind.Kind40: case ContentKind.Kind41: case ContentKind.Kind42: case ContentKind.Kind43:
                    case ContentKind.Kind44: case ContentKind.Kind45: case ContentKind.Kind46: case ContentKind.Kind47:
                    case ContentKind.Kind48: case ContentKind.Kind49: case ContentKind.Kind50: case ContentKind.Kind51:
                    case ContentKind.Kind52: case ContentKind.Kind53: case ContentKind.Kind54: case ContentKind.Kind55:
                    case ContentKind.Kind56: case ContentKind.Kind57: case ContentKind.Kind58: case ContentKind.Kind59:
                    case ContentKind.Kind60: case ContentKind.Kind61: case ContentKind.Kind62: case ContentKind.Kind63:
                        // Every accepted kind trims with an ellipsis character, so all multi-line
                        // short text from this provider is trimmed the same way.
                        return TextTrimming.TrimResult.EllipsisCharacter;
                    default:
                        // This uses the same out-of-range rule as the other lookups, so an unknown
                        // kind fails here too unless the context check returned first.
                        throw new global::System.ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
                }
            }

            /// <summary>
            /// Gives the horizontal placement of short text per content kind. Unlike the other two
            /// lookups, the result depends on which kind is passed.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public override ShortTextResult GetContentShortTextH(ContentKind kind, RenderContext context)
            {
                // A default context yields NotSet whatever the kind, so no kind-specific placement
                // applies.
                if (ContextChecks.UsesDefault(context))
                    return ShortTextResult.NotSet;

                // The four groups below cover each of Kind0 to Kind63 exactly once: 34 Left, 2
                // plus 27 Center, and 1 Right.
                switch (kind)
                {
                    // Kinds placed on the left. For example, Kind8 returns Left, while its
                    // neighbour Kind10 falls in the Center group further down.
                    case ContentKind.Kind8: case ContentKind.Kind9: case ContentKind.Kind12: case ContentKind.Kind15:
                    case ContentKind.Kind19: case ContentKind.Kind20: case ContentKind.Kind21: case ContentKind.Kind22:
                    case ContentKind.Kind24: case ContentKind.Kind25: case ContentKind.Kind26: case ContentKind.Kind28:
                    case ContentKind.Kind29: case ContentKind.Kind30: case ContentKind.Kind31: case ContentKind.Kind32:
                    case ContentKind.Kind33: case ContentKind.Kind34: case ContentKind.Kind35: case ContentKind.Kind36:
                    case ContentKind.Kind37: case ContentKind.Kind39: case ContentKind.Kind40: case ContentKind.Kind41:
                    case ContentKind.Kind42: case ContentKind.Kind43: case ContentKind.Kind44: case ContentKind.Kind45:
                    case ContentKind.Kind46: case ContentKind.Kind47: case ContentKind.Kind48: case ContentKind.Kind49:
                    case ContentKind.Kind50: case ContentKind.Kind51:
                        return ShortTextResult.Left;
                    // These two kinds return the same Center value as the larger group below but
                    // are listed separately. Merging or moving them changes nothing as long as
                    // each kind stays in exactly one label.
                    case ContentKind.Kind27: case ContentKind.Kind38:
                        return ShortTextResult.Center;
                    // This is the largest centered group. It includes Kind0 to Kind7 and
                    // everything from Kind52 upward.
                    case ContentKind.Kind0: case ContentKind.Kind1: case ContentKind.Kind2: case ContentKind.Kind3:
                    case ContentKind.Kind4: case ContentKind.Kind5: case ContentKind.Kind6: case ContentKind.Kind7:
                    case ContentKind.Kind10: case ContentKind.Kind11: case ContentKind.Kind13: case ContentKind.Kind14:
                    case ContentKind.Kind16: case ContentKind.Kind17: case ContentKind.Kind18: case ContentKind.Kind52:
                    case ContentKind.Kind53: case ContentKind.Kind54: case ContentKind.Kind55: case ContentKind.Kind56:
                    case ContentKind.Kind57: case ContentKind.Kind58: case ContentKind.Kind59: case ContentKind.Kind60:
                    case ContentKind.Kind61: case ContentKind.Kind62: case ContentKind.Kind63:
                        return ShortTextResult.Center;
                    // Kind23 is the only kind placed on the right.
                    case ContentKind.Kind23:
                        return ShortTextResult.Right;
                    default:
                        // As in the other lookups, any kind missing from every group above ends
                        // here. A new enum member therefore needs its own case in each of the
                        // three methods.
                        throw new global::System.ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
                }
            }
        }
}
