/*
 * Maps a content kind and a render context to the short-text font, the text hint and the prefix
 * result used for that content. Each method first passes the context to ContextChecks.fFRIPu7DcVj.
 * When that returns true, the method answers without reaching its switch, using the context alone
 * or, for the font, one context-and-kind pair. Otherwise each switches on the kind, and all three
 * accept exactly the kinds named TextType00 through TextType3F, throwing
 * ArgumentOutOfRangeException for any other value.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using Rendering4;
using ContentModel2;
using Utilities;
using Styling4;
using TextPrefixes;
using TextLayout;

namespace BorderColors
{
    public partial class BorderColorProvider : ColorTableBase
    {
        /// <summary>
        /// Returns one of the provider's font members for the kind. It returns null when the
        /// context check passes and the pair is not Command100020 with TextType05, so callers must
        /// allow for a null font.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Font GetContentShortTextFont(ContentKind kind, RenderContext context)
        {
            // The check runs before the kind switch. So in a context it accepts, even kinds the
            // switch would reject return null or abKraHaCumr instead of throwing.
            if (ContextChecks.fFRIPu7DcVj(context))
            {
                // Both conditions must hold. For example, TextType05 in any other context that
                // passes the check returns null, while outside such contexts TextType05 reaches
                // the TabFont case near the end of the switch.
                if (context == RenderContext.Command100020 && kind == ContentKind.TextType05)
                {
                    return abKraHaCumr;
                }
                return null;
            }
            switch (kind)
            {
                case ContentKind.TextType25:
                    return MenuFont;
                case ContentKind.TextType0F:
                case ContentKind.TextType21:
                case ContentKind.TextType27:
                case ContentKind.TextType28:
                case ContentKind.TextType2A:
                case ContentKind.TextType2C:
                    return RegularFont;
                // TextType13, TextType16 and TextType2F all resolve to TitleFont, though
                // TextType16 has its own case further down. Changing one of these cases affects
                // only the kinds listed in it.
                case ContentKind.TextType13:
                case ContentKind.TextType2F:
                    return TitleFont;
                case ContentKind.TextType14:
                case ContentKind.TextType15:
                case ContentKind.TextType17:
                case ContentKind.TextType22:
                case ContentKind.TextType23:
                case ContentKind.TextType24:
                case ContentKind.TextType29:
                case ContentKind.TextType2B:
                case ContentKind.TextType2D:
                case ContentKind.TextType2E:
                case ContentKind.TextType30:
                case ContentKind.TextType31:
                case ContentKind.TextType32:
                case ContentKind.TextType33:
                case ContentKind.TextType3D:
                case ContentKind.TextType3E:
                case ContentKind.TextType3F:
                    return v1crJckbseM;
                case ContentKind.TextType16:
                    return TitleFont;
                case ContentKind.TextType36:
                case ContentKind.TextType38:
                case ContentKind.TextType39:
                    return HeaderFont;
                case ContentKind.TextType34:
                case ContentKind.TextType35:
                case ContentKind.TextType37:
                case ContentKind.TextType3A:
                case ContentKind.TextType3B:
                case ContentKind.TextType3C:
                    // Only this group consults the context after the check. Worked example:
                    // TextType34 with Command103 gives HeaderFont, and with Command102, Command104
                    // or Command108 gives FooterFont.
                    switch (context)
                    {
                        case RenderContext.Command102:
                            return FooterFont;
                        case RenderContext.Command103:
                            return HeaderFont;
                        case RenderContext.Command104:
                            return FooterFont;
                        case RenderContext.Command108:
                            return FooterFont;
                        // Any other context, including values not listed here, falls back to
                        // HeaderFont, so Command103 and the default give the same result.
                        default:
                            return HeaderFont;
                    }
                case ContentKind.TextType00:
                case ContentKind.TextType01:
                case ContentKind.TextType02:
                case ContentKind.TextType03:
                case ContentKind.TextType04:
                case ContentKind.TextType06:
                case ContentKind.TextType07:
                case ContentKind.TextType0B:
                case ContentKind.TextType0C:
                case ContentKind.TextType0D:
                case ContentKind.TextType0E:
                case ContentKind.TextType10:
                case ContentKind.TextType11:
                case ContentKind.TextType12:
                    return smallFont;
                case ContentKind.TextType08:
                case ContentKind.TextType09:
                    return StatusFont;
                case ContentKind.TextType0A:
                    return CaptionFont;
                case ContentKind.TextType18:
                case ContentKind.TextType19:
                case ContentKind.TextType1A:
                case ContentKind.TextType1B:
                case ContentKind.TextType1C:
                case ContentKind.TextType1D:
                case ContentKind.TextType1E:
                case ContentKind.TextType1F:
                case ContentKind.TextType20:
                case ContentKind.TextType26:
                    return CdurJ4oRycn;
                case ContentKind.TextType05:
                    return TabFont;
                // A kind outside the listed cases throws, with a message looked up by number
                // through Resources2.ResourceStrings.GetString2, the same lookup the other two
                // methods use. Adding a ContentKind therefore needs a case in all three switches,
                // or that kind will throw here.
                default:
                    throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
        }

        /// <summary>
        /// Returns Black for every context the check accepts, whatever the kind, and MediumBlack
        /// for every accepted kind otherwise. The context plays no part beyond that check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override TextHintKind GetContentShortTextHint(ContentKind kind, RenderContext context)
        {
            if (ContextChecks.fFRIPu7DcVj(context))
            {
                return TextHintKind.Black;
            }
            // The long case list only serves to reject kinds outside TextType00 through
            // TextType3F, since every accepted kind gets the same value.
            switch (kind)
            {
                case ContentKind.TextType00:
                case ContentKind.TextType01:
                case ContentKind.TextType02:
                case ContentKind.TextType03:
                case ContentKind.TextType04:
                case ContentKind.TextType05:
                case ContentKind.TextType06:
                case ContentKind.TextType07:
                case ContentKind.TextType08:
                case ContentKind.TextType09:
                case ContentKind.TextType0A:
                case ContentKind.TextType0B:
                case ContentKind.TextType0C:
                case ContentKind.TextType0D:
                case ContentKind.TextType0E:
                case ContentKind.TextType0F:
                case ContentKind.TextType10:
                case ContentKind.TextType11:
                case ContentKind.TextType12:
                case ContentKind.TextType13:
                case ContentKind.TextType14:
                case ContentKind.TextType15:
                case ContentKind.TextType16:
                case ContentKind.TextType17:
                case ContentKind.TextType18:
                case ContentKind.TextType19:
                case ContentKind.TextType1A:
                case ContentKind.TextType1B:
                case ContentKind.TextType1C:
                case ContentKind.TextType1D:
                case ContentKind.TextType1E:
                case ContentKind.TextType1F:
                case ContentKind.TextType20:
                case ContentKind.TextType21:
                case ContentKind.TextType22:
                case ContentKind.TextType23:
                case ContentKind.TextType24:
                case ContentKind.TextType25:
                case ContentKind.TextType26:
                case ContentKind.TextType27:
                case ContentKind.TextType28:
                case ContentKind.TextType29:
                case ContentKind.TextType2A:
                case ContentKind.TextType2B:
                case ContentKind.TextType2C:
                case ContentKind.TextType2D:
                case ContentKind.TextType2E:
                case ContentKind.TextType2F:
                case ContentKind.TextType30:
                case ContentKind.TextType31:
                case ContentKind.TextType32:
                case ContentKind.TextType33:
                case ContentKind.TextType34:
                case ContentKind.TextType35:
                case ContentKind.TextType36:
                case ContentKind.TextType37:
                case ContentKind.TextType38:
                case ContentKind.TextType39:
                case ContentKind.TextType3A:
                case ContentKind.TextType3B:
                case ContentKind.TextType3C:
                case ContentKind.TextType3D:
                case ContentKind.TextType3E:
                case ContentKind.TextType3F:
                    return TextHintKind.MediumBlack;
                default:
                    throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
        }

        /// <summary>
        /// Returns None for any context the check accepts, and otherwise splits the kinds into two
        /// groups, Slow and Fast. The split does not follow the font groups: TextType13 and
        /// TextType16 both get TitleFont above, but TextType13 is Fast and TextType16 is Slow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override PrefixResult GetContentShortTextPrefix(ContentKind kind, RenderContext context)
        {
            // As in the other two methods, this early return also covers kinds the switch would
            // reject, so no exception is thrown in such contexts.
            if (ContextChecks.fFRIPu7DcVj(context))
            {
                return PrefixResult.None;
            }
            switch (kind)
            {
                case ContentKind.TextType00:
                case ContentKind.TextType01:
                case ContentKind.TextType02:
                case ContentKind.TextType03:
                case ContentKind.TextType04:
                case ContentKind.TextType05:
                case ContentKind.TextType06:
                case ContentKind.TextType07:
                case ContentKind.TextType08:
                case ContentKind.TextType09:
                case ContentKind.TextType0A:
                case ContentKind.TextType0B:
                case ContentKind.TextType0C:
                case ContentKind.TextType0D:
                case ContentKind.TextType0E:
                case ContentKind.TextType0F:
                case ContentKind.TextType10:
                case ContentKind.TextType11:
                case ContentKind.TextType12:
                case ContentKind.TextType15:
                case ContentKind.TextType16:
                case ContentKind.TextType25:
                case ContentKind.TextType29:
                case ContentKind.TextType2A:
                case ContentKind.TextType2B:
                case ContentKind.TextType2C:
                case ContentKind.TextType2D:
                case ContentKind.TextType31:
                case ContentKind.TextType32:
                case ContentKind.TextType33:
                case ContentKind.TextType34:
                case ContentKind.TextType35:
                case ContentKind.TextType36:
                case ContentKind.TextType37:
                case ContentKind.TextType38:
                case ContentKind.TextType39:
                case ContentKind.TextType3A:
                case ContentKind.TextType3B:
                case ContentKind.TextType3C:
                case ContentKind.TextType3D:
                case ContentKind.TextType3E:
                case ContentKind.TextType3F:
                    // Worked example: TextType15 lands here and returns Slow, while its neighbour
                    // TextType14 is listed below and returns Fast. Because the groups interleave,
                    // each kind's entry has to be checked on its own when editing these lists.
                    return PrefixResult.Slow;
                case ContentKind.TextType13:
                case ContentKind.TextType14:
                case ContentKind.TextType17:
                case ContentKind.TextType18:
                case ContentKind.TextType19:
                case ContentKind.TextType1A:
                case ContentKind.TextType1B:
                case ContentKind.TextType1C:
                case ContentKind.TextType1D:
                case ContentKind.TextType1E:
                case ContentKind.TextType1F:
                case ContentKind.TextType20:
                case ContentKind.TextType21:
                case ContentKind.TextType22:
                case ContentKind.TextType23:
                case ContentKind.TextType24:
                case ContentKind.TextType26:
                case ContentKind.TextType27:
                case ContentKind.TextType28:
                case ContentKind.TextType2E:
                case ContentKind.TextType2F:
                case ContentKind.TextType30:
                    return PrefixResult.Fast;
                // Together the Slow and Fast lists cover each kind from TextType00 to TextType3F
                // exactly once, so only kinds beyond that range reach this throw.
                default:
                    throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
        }
    }
}
