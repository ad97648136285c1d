/*
 * Maps a content kind and a render context to the color for that content's short text, in two
 * near-identical overrides. Each method runs the same steps in order: a context test through
 * ContextChecks.fFRIPu7DcVj, a special case for the play icon, a blanket override for exactly
 * PRESSED, then a switch over the kind. That switch picks an entry of PaletteColors or a named
 * color member. The two methods differ only in what the first test returns, the proxy palette
 * indices, the non-pressed timecode color and one advert-marker context, so a change to any shared
 * case usually has to be made in both. Neither method writes any state.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using ContentModel2;
using Rendering4;
using Resources2;
using Styling4;
using Utilities;

namespace BorderColors {
    public partial class BorderColorProvider : ColorTableBase {
        /// <summary>
        /// First variant. NoInlining stops the JIT from inlining this method into its callers. The
        /// result comes from the first step that matches, and a kind that no step handles throws
        /// ArgumentOutOfRangeException. Single-flag tests use ==, so PRESSED matches only when no
        /// other flag is set. For example, FOCUSED | PRESSED skips the pressed override and is
        /// decided by the kind switch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Color GetContentShortTextColor1(ContentKind type, RenderContext context) {
            // When the test passes, only the two nav-state kinds and the three play-state kinds
            // produce a color, and only for three ALTERNATE combinations. Every other pairing
            // returns Color.Empty, so this branch never throws, even for kinds the later switch
            // does not list.
            if (ContextChecks.fFRIPu7DcVj(context)) {
                switch (type) {
                    case ContentKind.COMMON_NAV_STATE_PLAY:
                    case ContentKind.COMMON_NAV_STATE_PAUSE:
                        switch (context) {
                            // These are exact matches on the combined value, so ALTERNATE alone,
                            // or ALTERNATE with two further flags, falls through to Color.Empty.
                            case RenderContext.ALTERNATE | RenderContext.CHECKED:
                                return PaletteColors[64];
                            case RenderContext.ALTERNATE | RenderContext.INDETERMINATE:
                                return PaletteColors[63];
                            case RenderContext.ALTERNATE | RenderContext.DISABLED:
                                return PaletteColors[65];
                        }
                        return Color.Empty;
                    case ContentKind.CONTENT_PLAY_STATE_SLOW:
                    case ContentKind.CONTENT_PLAY_STATE_INSERT:
                    case ContentKind.CONTENT_PLAY_STATE_EDITEXIST:
                        // Same three ALTERNATE contexts as the nav-state kinds above, mapped to
                        // indices 67, 66 and 68 instead of 64, 63 and 65.
                        switch (context) {
                            case RenderContext.ALTERNATE | RenderContext.CHECKED:
                                return PaletteColors[67];
                            case RenderContext.ALTERNATE | RenderContext.INDETERMINATE:
                                return PaletteColors[66];
                            case RenderContext.ALTERNATE | RenderContext.DISABLED:
                                return PaletteColors[68];
                        }
                        return Color.Empty;
                    default:
                        return Color.Empty;
                }
            }
            // This is checked before the pressed override, so the play icon keeps its own pressed
            // color, index 51, instead of BackPressedColor. Any other context, including PRESSED
            // combined with other flags, gives index 50.
            if (type == ContentKind.CONTENT_PLAY_ICON_COLOR) {
                if (context == RenderContext.PRESSED)
                    return PaletteColors[51];
                return PaletteColors[50];
            }
            // Exactly PRESSED returns BackPressedColor for every kind except the eight listed,
            // which choose their own pressed color in the switch below. Because this runs before
            // the switch, a kind the switch does not list returns BackPressedColor instead of
            // throwing when pressed. Kinds such as CONTENT_PLAY_STATE_SLOW likewise never reach
            // index 69 while pressed.
            if (context == RenderContext.PRESSED
                && type != ContentKind.COMMON_STATE_BACKWARD
                && type != ContentKind.COMMON_STATE_STILL_BACKWARD
                && type != ContentKind.COMMON_STATE_HIGH_SPEED_BACKWARD
                && type != ContentKind.CONTENT_REPLAY_ONLINE_ENABLE
                && type != ContentKind.CONTENT_REPLAY_ONLINE_ON_TIMER
                && type != ContentKind.CONTENT_REPLAY_ONLINE_CONNECT
                && type != ContentKind.COMMON_MODE_PROXY
                && type != ContentKind.COMMON_TIMECODE)
                return BackPressedColor;
            switch (type) {
                // In this variant the proxy uses index 185 when pressed and 183 otherwise; the
                // second variant uses 186 and 184.
                case ContentKind.COMMON_MODE_PROXY:
                    if (context == RenderContext.PRESSED)
                        return PaletteColors[185];
                    return PaletteColors[183];
                case ContentKind.CONTENT_NAV_BUTTON_COLOR:
                case ContentKind.CONTENT_NAV_BUTTON_FOCUSED_TEXT_COLOR:
                case ContentKind.CONTENT_NAV_FOCUSED_BUTTON_COLOR:
                case ContentKind.CONTENT_REPLAY_BOOKMARK_NUMBER:
                case ContentKind.CONTENT_REPLAY_BOOKMARK_NUMBER_BG:
                    // HOT alone is tested first with ==, so FOCUSED | HOT is a different value and
                    // reaches the inner switch instead. Trace: bookmark number with HOT gives
                    // index 0, and the other four kinds with HOT give 69. Any of the five with
                    // FOCUSED | CHECKED gives 2, while FOCUSED alone falls to the default, index
                    // 1.
                    if (context == RenderContext.HOT) {
                        if (type == ContentKind.CONTENT_REPLAY_BOOKMARK_NUMBER)
                            return PaletteColors[0];
                        return PaletteColors[69];
                    }
                    switch (context) {
                        case RenderContext.FOCUSED | RenderContext.HOT:
                        case RenderContext.FOCUSED | RenderContext.CHECKED:
                        case RenderContext.FOCUSED | RenderContext.INDETERMINATE:
                            return PaletteColors[2];
                        default:
                            return PaletteColors[1];
                    }
                // These ten kinds ignore the context and take BorderColor. The exception is
                // exactly PRESSED, which was already answered with BackPressedColor because none
                // of them is in the override's exclusion list.
                case ContentKind.COMMON_MODE_DEVICE:
                case ContentKind.COMMON_STATUS_SPEED:
                case ContentKind.COMMON_INSTANT:
                case ContentKind.COMMON_MODE_REPLAY:
                case ContentKind.COMMON_TAPE_PCT:
                case ContentKind.COMMON_MODE_TIMECODE:
                case ContentKind.COMMON_FRAMCOUNTER:
                case ContentKind.COMMON_STATUS_PLAY_TC:
                case ContentKind.COMMON_TIME:
                case ContentKind.COMMON_STATE_SERVICE_THM:
                    return BorderColor;
                case ContentKind.COMMON_STATE_TOP:
                case ContentKind.COMMON_STATE_STOP:
                case ContentKind.COMMON_STATE_STAND_BY:
                case ContentKind.COMMON_STATE_CUE:
                case ContentKind.COMMON_STATE_REVIEW:
                    return PaletteColors[20];
                case ContentKind.COMMON_STATE_CLEANING:
                    return Color.Black;
                // These three are excluded from the pressed override, so their pressed color is
                // index 177 here; every other context gives 176.
                case ContentKind.CONTENT_REPLAY_ONLINE_ENABLE:
                case ContentKind.CONTENT_REPLAY_ONLINE_ON_TIMER:
                case ContentKind.CONTENT_REPLAY_ONLINE_CONNECT:
                    {
                        if (context == RenderContext.PRESSED)
                            return PaletteColors[177];
                        return PaletteColors[176];
                    }
                // In this variant these kinds, like the two nav-state kinds below, have already
                // returned when the context test passed. Only contexts that fail the test reach
                // this shared mapping.
                case ContentKind.CONTENT_PLAY_STATE_SLOW:
                case ContentKind.CONTENT_PLAY_STATE_INSERT:
                case ContentKind.CONTENT_PLAY_STATE_EDITEXIST:
                    return PaletteColors[69];
                case ContentKind.COMMON_STATE_OPERATION_PLAY:
                case ContentKind.COMMON_STATE_ADV_PLAY:
                case ContentKind.COMMON_STATE_TIME_SLIP:
                case ContentKind.COMMON_STATE_STILL_FORWARD:
                case ContentKind.COMMON_NAV_STATE_PLAY:
                case ContentKind.COMMON_NAV_STATE_PAUSE:
                case ContentKind.COMMON_STATE_FORWARD:
                case ContentKind.CONTENT_MAIN_PLAY:
                case ContentKind.CONTENT_PLAY_SLOW:
                    return PaletteColors[0];
                // These are excluded from the pressed override, so the three backward kinds return
                // AccentColor in every context, pressed included.
                case ContentKind.COMMON_STATE_BACKWARD:
                case ContentKind.COMMON_STATE_STILL_BACKWARD:
                case ContentKind.COMMON_STATE_HIGH_SPEED_BACKWARD:
                    return AccentColor;
                case ContentKind.CONTENT_PLAY_STATE_MAIN:
                    return PaletteColors[188];
                case ContentKind.COMMON_MODE_STATUS:
                case ContentKind.COMMON_MODE_ERROR:
                case ContentKind.COMMON_AUDIO_CHANNEL_1:
                case ContentKind.COMMON_AUDIO_CHANNEL_2:
                case ContentKind.COMMON_MODE_AUDIO:
                case ContentKind.COMMON_TIMECODE_BC:
                case ContentKind.COMMON_STATUS_LTC:
                case ContentKind.COMMON_STATUS_TIMER:
                case ContentKind.CONTENT_MESSAGE_ERROR:
                case ContentKind.COMMON_MODE_ALPHANUM_1:
                case ContentKind.COMMON_MODE_ALPHANUM_2:
                case ContentKind.COMMON_MODE_ALPHANUM_3:
                case ContentKind.COMMON_STATUS_LTC_CODE_1:
                case ContentKind.CONTENT_REPLAY_INDEX_MARKER_NUMBER:
                case ContentKind.COMMON_REPLAY_STATUS_COPY_REMAIN_TIME:
                case ContentKind.COMMON_REPLAY_STATUS_HEADROOM_REMAIN_TIME:
                case ContentKind.CONTENT_REPLAY_STATUS_REMAIN_TIME_VALUE:
                case ContentKind.COMMON_MODE_IP:
                    {
                        // A bit mask is used here rather than equality, so any context containing
                        // FOCUSED picks index 2. For example, FOCUSED | HOT gives 2, while HOT
                        // alone or CHECKED alone gives 1.
                        if ((context & RenderContext.FOCUSED) == RenderContext.FOCUSED)
                            return PaletteColors[2];
                        return PaletteColors[1];
                    }
                // Unlike the focus-aware group above, COMMON_TIMER ignores focus and gives index 1
                // for every context other than exactly PRESSED.
                case ContentKind.COMMON_TIMER:
                    return PaletteColors[1];
                // Timecode is excluded from the override so that PRESSED yields GoErJITUnhi. Other
                // contexts give Color.Black in this variant and the result of
                // HMP0NCIi1lukFQtpRfEP() in the second.
                case ContentKind.COMMON_TIMECODE:
                    {
                        if (context == RenderContext.PRESSED)
                            return GoErJITUnhi;
                        return Color.Black;
                    }
                case ContentKind.CONTENT_REPLAY_ADVERT_BEGIN:
                case ContentKind.CONTENT_REPLAY_ADVERT_END:
                    // Only exact matches count here. CHECKED or FOCUSED | CHECKED gives 61;
                    // INDETERMINATE, FOCUSED | HOT or FOCUSED | INDETERMINATE gives 62. Anything
                    // else, such as FOCUSED alone or HOT alone, gives 60.
                    switch (context) {
                        case RenderContext.CHECKED:
                        case RenderContext.FOCUSED | RenderContext.CHECKED:
                            return PaletteColors[61];
                        case RenderContext.INDETERMINATE:
                        case RenderContext.FOCUSED | RenderContext.HOT:
                        case RenderContext.FOCUSED | RenderContext.INDETERMINATE:
                            return PaletteColors[62];
                        default:
                            return PaletteColors[60];
                    }
                // Reached only by a kind outside every case list whose context failed the context
                // test and is not exactly PRESSED. The exception message is looked up through
                // ResourceStrings.GetString2.
                default:
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }
        }

        /// <summary>
        /// Second variant, with the same order of steps as the first, except that a passing context
        /// test ends at once with Color.Empty for every kind. As a result, the ALTERNATE palette
        /// entries 63 to 68 are never returned here. Its case bodies otherwise match the first
        /// variant apart from the proxy indices, the non-pressed timecode color and the FOCUSED |
        /// HOT advert-marker context.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Color GetContentShortTextColor2(ContentKind type, RenderContext context) {
            // This returns before any kind is examined, so even kinds with no case below return
            // Color.Empty instead of throwing when the test passes.
            if (ContextChecks.fFRIPu7DcVj(context))
                return Color.Empty;
            // Same play-icon handling as the first variant: index 51 only for exactly PRESSED,
            // otherwise 50.
            if (type == ContentKind.CONTENT_PLAY_ICON_COLOR) {
                if (context == RenderContext.PRESSED)
                    return PaletteColors[51];
                return PaletteColors[50];
            }
            // Same exclusion list as the first variant. If a kind is dropped from one list but not
            // the other, it gets BackPressedColor from one method and its own pressed color from
            // the other.
            if (context == RenderContext.PRESSED
                && type != ContentKind.COMMON_STATE_BACKWARD
                && type != ContentKind.COMMON_STATE_STILL_BACKWARD
                && type != ContentKind.COMMON_STATE_HIGH_SPEED_BACKWARD
                && type != ContentKind.CONTENT_REPLAY_ONLINE_ENABLE
                && type != ContentKind.CONTENT_REPLAY_ONLINE_ON_TIMER
                && type != ContentKind.CONTENT_REPLAY_ONLINE_CONNECT
                && type != ContentKind.COMMON_MODE_PROXY
                && type != ContentKind.COMMON_TIMECODE)
                return BackPressedColor;
            switch (type) {
                // Proxy indices here are 186 when pressed and 184 otherwise, each one above the
                // first variant's pair.
                case ContentKind.COMMON_MODE_PROXY:
                    if (context == RenderContext.PRESSED)
                        return PaletteColors[186];
                    return PaletteColors[184];
                case ContentKind.COMMON_MODE_DEVICE:
                case ContentKind.COMMON_STATUS_SPEED:
                case ContentKind.COMMON_INSTANT:
                case ContentKind.COMMON_MODE_REPLAY:
                case ContentKind.COMMON_TAPE_PCT:
                case ContentKind.COMMON_MODE_TIMECODE:
                case ContentKind.COMMON_FRAMCOUNTER:
                case ContentKind.COMMON_STATUS_PLAY_TC:
                case ContentKind.COMMON_TIME:
                case ContentKind.COMMON_STATE_SERVICE_THM:
                    return BorderColor;
                case ContentKind.COMMON_STATE_TOP:
                case ContentKind.COMMON_STATE_STOP:
                case ContentKind.COMMON_STATE_STAND_BY:
                case ContentKind.COMMON_STATE_CUE:
                case ContentKind.COMMON_STATE_REVIEW:
                    return PaletteColors[20];
                case ContentKind.COMMON_STATE_CLEANING:
                    return Color.Black;
                case ContentKind.CONTENT_REPLAY_ONLINE_ENABLE:
                case ContentKind.CONTENT_REPLAY_ONLINE_ON_TIMER:
                case ContentKind.CONTENT_REPLAY_ONLINE_CONNECT:
                    {
                        if (context == RenderContext.PRESSED)
                            return PaletteColors[177];
                        return PaletteColors[176];
                    }
                case ContentKind.CONTENT_PLAY_STATE_SLOW:
                case ContentKind.CONTENT_PLAY_STATE_INSERT:
                case ContentKind.CONTENT_PLAY_STATE_EDITEXIST:
                    return PaletteColors[69];
                case ContentKind.COMMON_STATE_OPERATION_PLAY:
                case ContentKind.COMMON_STATE_ADV_PLAY:
                case ContentKind.COMMON_STATE_TIME_SLIP:
                case ContentKind.COMMON_STATE_STILL_FORWARD:
                case ContentKind.COMMON_NAV_STATE_PLAY:
                case ContentKind.COMMON_NAV_STATE_PAUSE:
                case ContentKind.COMMON_STATE_FORWARD:
                case ContentKind.CONTENT_MAIN_PLAY:
                case ContentKind.CONTENT_PLAY_SLOW:
                    return PaletteColors[0];
                case ContentKind.COMMON_STATE_BACKWARD:
                case ContentKind.COMMON_STATE_STILL_BACKWARD:
                case ContentKind.COMMON_STATE_HIGH_SPEED_BACKWARD:
                    return AccentColor;
                case ContentKind.CONTENT_PLAY_STATE_MAIN:
                    return PaletteColors[188];
                case ContentKind.COMMON_MODE_STATUS:
                case ContentKind.COMMON_MODE_ERROR:
                case ContentKind.COMMON_AUDIO_CHANNEL_1:
                case ContentKind.COMMON_AUDIO_CHANNEL_2:
                case ContentKind.COMMON_MODE_AUDIO:
                case ContentKind.COMMON_TIMECODE_BC:
                case ContentKind.COMMON_STATUS_LTC:
                case ContentKind.COMMON_STATUS_TIMER:
                case ContentKind.CONTENT_MESSAGE_ERROR:
                case ContentKind.COMMON_MODE_ALPHANUM_1:
                case ContentKind.COMMON_MODE_ALPHANUM_2:
                case ContentKind.COMMON_MODE_ALPHANUM_3:
                case ContentKind.COMMON_STATUS_LTC_CODE_1:
                case ContentKind.CONTENT_REPLAY_INDEX_MARKER_NUMBER:
                case ContentKind.COMMON_REPLAY_STATUS_COPY_REMAIN_TIME:
                case ContentKind.COMMON_REPLAY_STATUS_HEADROOM_REMAIN_TIME:
                case ContentKind.CONTENT_REPLAY_STATUS_REMAIN_TIME_VALUE:
                case ContentKind.COMMON_MODE_IP:
                    {
                        if ((context & RenderContext.FOCUSED) == RenderContext.FOCUSED)
                            return PaletteColors[2];
                        return PaletteColors[1];
                    }
                case ContentKind.COMMON_TIMER:
                    return PaletteColors[1];
                case ContentKind.COMMON_TIMECODE:
                    {
                        if (context == RenderContext.PRESSED)
                            return GoErJITUnhi;
                        // The non-pressed timecode color comes from HMP0NCIi1lukFQtpRfEP() instead
                        // of Color.Black, and that method is called on every such lookup.
                        return HMP0NCIi1lukFQtpRfEP();
                    }
                // Same logic as in the first variant, placed after the timecode case. Case order
                // in a C# switch does not change which case matches, so the position has no
                // effect.
                case ContentKind.CONTENT_NAV_BUTTON_COLOR:
                case ContentKind.CONTENT_NAV_BUTTON_FOCUSED_TEXT_COLOR:
                case ContentKind.CONTENT_NAV_FOCUSED_BUTTON_COLOR:
                case ContentKind.CONTENT_REPLAY_BOOKMARK_NUMBER:
                case ContentKind.CONTENT_REPLAY_BOOKMARK_NUMBER_BG:
                    if (context == RenderContext.HOT) {
                        if (type == ContentKind.CONTENT_REPLAY_BOOKMARK_NUMBER)
                            return PaletteColors[0];
                        return PaletteColors[69];
                    }
                    switch (context) {
                        case RenderContext.FOCUSED | RenderContext.HOT:
                        case RenderContext.FOCUSED | RenderContext.CHECKED:
                        case RenderContext.FOCUSED | RenderContext.INDETERMINATE:
                            return PaletteColors[2];
                        default:
                            return PaletteColors[1];
                    }
                case ContentKind.CONTENT_REPLAY_ADVERT_BEGIN:
                case ContentKind.CONTENT_REPLAY_ADVERT_END:
                    // FOCUSED | HOT is not listed here. For example, ADVERT_BEGIN with FOCUSED |
                    // HOT gives index 60 in this variant, where the first variant gives 62.
                    switch (context) {
                        case RenderContext.CHECKED:
                        case RenderContext.FOCUSED | RenderContext.CHECKED:
                            return PaletteColors[61];
                        case RenderContext.INDETERMINATE:
                        case RenderContext.FOCUSED | RenderContext.INDETERMINATE:
                            return PaletteColors[62];
                        default:
                            return PaletteColors[60];
                    }
                default:
                    // As in the first variant, this throw is reached only by a kind outside every
                    // case list whose context failed the test and is not exactly PRESSED.
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }
        }
    }
}
