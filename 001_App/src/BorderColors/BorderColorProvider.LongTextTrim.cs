/*
 * Maps a content kind and render context to long-text trim, prefix and short-text results. Each
 * public override checks flags and a missing context first, returning a -1 sentinel or a fixed
 * value, and only then rejects kinds outside 0 to 63. Short-text classification is shared through
 * GetShortTextResult.
 */
using System;
using System.Runtime.CompilerServices;
using ContentModel2;
using Layout2;
using Rendering4;
using Resources2;
using TextTrimming;
using Styling4;
using Utilities;
using TextPrefixes;

namespace BorderColors
{
    public partial class BorderColorProvider : ColorTableBase
    {
        /// <summary>
        /// Inclusive upper bound used by IsKnownKind.
        /// </summary>
        private const int LastContentKind = 63;

        /// <summary>
        /// The -1 casts act as "no result" sentinels outside the normal enum values.
        /// </summary>
        private const TrimResult NoTrim = (TrimResult)(-1);
        private const TrimResult FullTrim = (TrimResult)3;

        private const PrefixResult NoPrefix = (PrefixResult)(-1);
        private const PrefixResult PlainPrefix = (PrefixResult)0;
        private const PrefixResult LeadingPrefix = (PrefixResult)1;

        private const ShortTextResult NoShortText = (ShortTextResult)(-1);
        private const ShortTextResult ShortTextPlain = (ShortTextResult)0;
        private const ShortTextResult ShortTextStandard = (ShortTextResult)1;
        private const ShortTextResult ShortTextExtended = (ShortTextResult)2;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override TrimResult GetContentLongTextTrim(ContentKind kind, RenderContext context)
        {
            // This runs before the kind check, so a forced default yields FullTrim even for an
            // out-of-range kind.
            if (IsDefaultKindForced())
                return FullTrim;

            if (IsContextMissing(context))
                return NoTrim;

            if (!IsKnownKind(kind))
                throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));

            // Valid kinds always get FullTrim, so the kind only matters for the range check.
            return FullTrim;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override PrefixResult GetContentLongTextPrefix(ContentKind kind, RenderContext context)
        {
            if (!IsLongTextEnabled())
                return NoPrefix;

            if (ContextChecks.IsMissing(context))
                return NoPrefix;

            if (!IsKnownKind(kind))
                throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));

            int value = (int)kind;
            // Kinds 0 to 18 and 52 to 60 get LeadingPrefix. For example, 18 gives LeadingPrefix,
            // while 19 and 61 give PlainPrefix.
            if (value <= 18 || (value >= 52 && value <= 60))
                return LeadingPrefix;

            return PlainPrefix;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ShortTextResult GetContentLongTextH(ContentKind kind, RenderContext context)
        {
            if (!IsLongTextEnabled())
                return NoShortText;

            if (IsContextMissing(context))
            {
                if (IsDefaultKindForced())
                    return GetShortTextResult(default(ContentKind));

                return NoShortText;
            }

            return GetShortTextResult(kind);
        }

        private static ShortTextResult GetShortTextResult(ContentKind kind)
        {
            if (!IsKnownKind(kind))
                throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));

            int value = (int)kind;
            // This is checked before the Extended ranges, so 22 returns Plain even though it lies
            // inside 19 to 26.
            if (value == 22 || (value >= 46 && value <= 48))
                return ShortTextPlain;

            if (value == 5 || value == 8 || value == 9 || value == 12 || value == 15
                || (value >= 19 && value <= 26)
                || (value >= 28 && value <= 45)
                || (value >= 49 && value <= 51))
                return ShortTextExtended;

            // Unlisted kinds fall through here, for example 27 and 52 to 63.
            return ShortTextStandard;
        }

        private static bool IsKnownKind(ContentKind kind)
        {
            // Comparing the int value catches undefined enum values, since a cast does not
            // validate them.
            int value = (int)kind;
            return value >= 0 && value <= LastContentKind;
        }
    }
}
