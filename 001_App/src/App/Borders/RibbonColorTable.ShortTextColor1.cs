/*
 * Picks how a ribbon's short text is drawn from two inputs: a content kind and a render context.
 * The multi-line horizontal setting is the same for every known kind. The text color is chosen in
 * three steps. First, an extended-state branch that indexes BackColors. Second, two early rules
 * for Kind37 and for State1. Third, a per-kind switch that returns one of the class's stored
 * colors: accentColor, AccentColor01, BaseColor, BorderColor01, BorderColor04, or entries of
 * Palette and BackColors. Both methods are overrides of ColorTableBase and hold no state of their
 * own.
 */
using Rendering4;
using Layout2;
using Styling4;
using ContentModel2;
using Resources2;
using Utilities;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace App.Borders {

    public partial class RibbonColorTable : ColorTableBase {

        /// <summary>
        /// Returns Inherit for contexts that pass IsExtendedContext, Near for every kind from
        /// Kind00 to Kind63, and throws for any other kind value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ShortTextResult GetContentShortTextMultiLineH(ContentKind a, RenderContext b) {
            // The context is checked before the kind, so an extended context yields Inherit even
            // for a kind value that would otherwise throw.
            if (IsExtendedContext(b)) {
                return ShortTextResult.Inherit;
            }
            switch (a) {
                case ContentKind.Kind00:
                case ContentKind.Kind01:
                case ContentKind.Kind02:
                case ContentKind.Kind03:
                case ContentKind.Kind04:
                case ContentKind.Kind05:
                case ContentKind.Kind06:
                case ContentKind.Kind07:
                case ContentKind.Kind08:
                case ContentKind.Kind09:
                case ContentKind.Kind10:
                case ContentKind.Kind11:
                case ContentKind.Kind12:
                case ContentKind.Kind13:
                case ContentKind.Kind14:
                case ContentKind.Kind15:
                case ContentKind.Kind16:
                case ContentKind.Kind17:
                case ContentKind.Kind18:
                case ContentKind.Kind19:
                case ContentKind.Kind20:
                case ContentKind.Kind21:
                case ContentKind.Kind22:
                case ContentKind.Kind23:
                case ContentKind.Kind24:
                case ContentKind.Kind25:
                case ContentKind.Kind26:
                case ContentKind.Kind27:
                case ContentKind.Kind28:
                case ContentKind.Kind29:
                case ContentKind.Kind30:
                case ContentKind.Kind31:
                case ContentKind.Kind32:
                case ContentKind.Kind33:
                case ContentKind.Kind34:
                case ContentKind.Kind35:
                case ContentKind.Kind36:
                case ContentKind.Kind37:
                case ContentKind.Kind38:
                case ContentKind.Kind39:
                case ContentKind.Kind40:
                case ContentKind.Kind41:
                case ContentKind.Kind42:
                case ContentKind.Kind43:
                case ContentKind.Kind44:
                case ContentKind.Kind45:
                case ContentKind.Kind46:
                case ContentKind.Kind47:
                case ContentKind.Kind48:
                case ContentKind.Kind49:
                case ContentKind.Kind50:
                case ContentKind.Kind51:
                case ContentKind.Kind52:
                case ContentKind.Kind53:
                case ContentKind.Kind54:
                case ContentKind.Kind55:
                case ContentKind.Kind56:
                case ContentKind.Kind57:
                case ContentKind.Kind58:
                case ContentKind.Kind59:
                case ContentKind.Kind60:
                case ContentKind.Kind61:
                case ContentKind.Kind62:
                case ContentKind.Kind63:
                    return ShortTextResult.Near;
                default:
                    // The exception message comes from the resource table by numeric id rather
                    // than from a literal.
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }
        }

        /// <summary>
        /// Chooses the short-text color for a kind in a context; the JIT is told not to inline it,
        /// so it always runs as its own call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Color GetContentShortTextColor1(ContentKind a, RenderContext b) {
            // This uses ContextChecks.IsExtendedState, a different check from the
            // IsExtendedContext call in the method above.
            if (ContextChecks.IsExtendedState(b)) {
                // In the extended branch only Kind41 to Kind45 get a color; any other kind, even
                // one outside the known range, gets Color.Empty instead of an exception.
                switch (a) {
                    case ContentKind.Kind41:
                    case ContentKind.Kind42:
                        // Each of the three states maps to consecutive BackColors slots, 63 to 65
                        // for this pair; for example, Kind42 in State100004 gives BackColors[64].
                        switch (b) {
                            case RenderContext.State100008:
                                return BackColors[63];
                            case RenderContext.State100004:
                                return BackColors[64];
                            case RenderContext.State100010:
                                return BackColors[65];
                            default:
                                return Color.Empty;
                        }
                    case ContentKind.Kind43:
                    case ContentKind.Kind44:
                    case ContentKind.Kind45:
                        // Same pattern shifted by three slots: Kind43 in State100010 gives
                        // BackColors[68].
                        switch (b) {
                            case RenderContext.State100008:
                                return BackColors[66];
                            case RenderContext.State100004:
                                return BackColors[67];
                            case RenderContext.State100010:
                                return BackColors[68];
                            default:
                                return Color.Empty;
                        }
                }
                // Reached only for extended states whose kind is not Kind41 to Kind45.
                return Color.Empty;
            }
            // Kind37 is settled here, so it needs no case in the switch below.
            if (a == ContentKind.Kind37) {
                if (b == RenderContext.State1) {
                    return AccentColor01;
                }
                return accentColor;
            }
            // State1 gives AccentColor01 for every kind except these seven. After this check,
            // State1 reaches the switch only for Kind05 (BorderColor04), Kind46 to Kind48
            // (BaseColor) and Kind61 to Kind63 (BorderColor01).
            if (b == RenderContext.State1 && a != ContentKind.Kind46 && a != ContentKind.Kind47 && a != ContentKind.Kind48
                && a != ContentKind.Kind61 && a != ContentKind.Kind62 && a != ContentKind.Kind63 && a != ContentKind.Kind05) {
                return AccentColor01;
            }
            // Each kind from Kind00 to Kind63 other than Kind37 has a case, so the default throw
            // only fires for values outside that set.
            switch (a) {
                case ContentKind.Kind00:
                case ContentKind.Kind01:
                case ContentKind.Kind04:
                case ContentKind.Kind06:
                case ContentKind.Kind07:
                case ContentKind.Kind08:
                case ContentKind.Kind09:
                case ContentKind.Kind10:
                case ContentKind.Kind16:
                case ContentKind.Kind17:
                case ContentKind.Kind18:
                case ContentKind.Kind19:
                case ContentKind.Kind33:
                case ContentKind.Kind34:
                case ContentKind.Kind35:
                case ContentKind.Kind36:
                case ContentKind.Kind38:
                case ContentKind.Kind39:
                case ContentKind.Kind40:
                case ContentKind.Kind43:
                case ContentKind.Kind44:
                case ContentKind.Kind45:
                    return accentColor;
                // Kind03 gets the same result as the group above, through a case of its own.
                case ContentKind.Kind03:
                    return accentColor;
                // For example, Kind05 in State1 skips the early rule above and returns
                // BorderColor04 here; State1002 gives accentColor, and any unlisted state such as
                // State8 gives BaseColor.
                case ContentKind.Kind05:
                    if (b == RenderContext.State1) {
                        return BorderColor04;
                    }
                    switch (b) {
                        case RenderContext.State1002:
                        case RenderContext.State1004:
                        case RenderContext.State100001:
                            return accentColor;
                        default:
                            return BaseColor;
                    }
                // Kind54 uses BaseColor for the four listed states and accentColor otherwise;
                // compare Kind52's group below, whose fallback is Palette[4].
                case ContentKind.Kind54:
                    switch (b) {
                        case RenderContext.State1:
                            return AccentColor01;
                        case RenderContext.State1002:
                        case RenderContext.State1004:
                        case RenderContext.State1008:
                        case RenderContext.State100001:
                            return BaseColor;
                        default:
                            return accentColor;
                    }
                // These kinds use BaseColor in every context that gets this far.
                case ContentKind.Kind20:
                case ContentKind.Kind21:
                case ContentKind.Kind22:
                case ContentKind.Kind23:
                case ContentKind.Kind41:
                case ContentKind.Kind42:
                case ContentKind.Kind46:
                case ContentKind.Kind47:
                case ContentKind.Kind48:
                case ContentKind.Kind49:
                case ContentKind.Kind50:
                case ContentKind.Kind51:
                    return BaseColor;
                // For example, Kind12 in State2 or State100002 gives BaseColor, while State8 falls
                // to the default and gives accentColor.
                case ContentKind.Kind12:
                case ContentKind.Kind15:
                    switch (b) {
                        case RenderContext.State1:
                        case RenderContext.State2:
                        case RenderContext.State4:
                        case RenderContext.State100002:
                            return BaseColor;
                        default:
                            return accentColor;
                    }
                // The test is inverted here: only State8 gets accentColor, and every other context
                // gets BaseColor.
                case ContentKind.Kind27:
                case ContentKind.Kind28:
                    if (b != RenderContext.State8) {
                        return BaseColor;
                    }
                    return accentColor;
                case ContentKind.Kind24:
                case ContentKind.Kind25:
                case ContentKind.Kind30:
                case ContentKind.Kind31:
                    return BaseColor;
                // Only State1 gives BorderColor01; every other context gives BaseColor.
                case ContentKind.Kind61:
                case ContentKind.Kind62:
                case ContentKind.Kind63:
                    if (b == RenderContext.State1) {
                        return BorderColor01;
                    }
                    return BaseColor;
                // Same state split as Kind54, but unlisted states take Palette[4] instead of
                // accentColor.
                case ContentKind.Kind52:
                case ContentKind.Kind53:
                case ContentKind.Kind55:
                case ContentKind.Kind56:
                case ContentKind.Kind58:
                case ContentKind.Kind59:
                case ContentKind.Kind60:
                    switch (b) {
                        case RenderContext.State1:
                            return AccentColor01;
                        case RenderContext.State1002:
                        case RenderContext.State1004:
                        case RenderContext.State1008:
                        case RenderContext.State100001:
                            return BaseColor;
                        default:
                            return Palette[4];
                    }
                // BaseColor applies only in State2 and State100002; for example, Kind11 in State8
                // gives accentColor.
                case ContentKind.Kind02:
                case ContentKind.Kind11:
                case ContentKind.Kind13:
                case ContentKind.Kind14:
                    if (b == RenderContext.State2 || b == RenderContext.State100002) {
                        return BaseColor;
                    }
                    return accentColor;
                // Only State1002 gives accentColor here; every other context gives BaseColor.
                case ContentKind.Kind26:
                case ContentKind.Kind29:
                case ContentKind.Kind32:
                    if (b != RenderContext.State1002) {
                        return BaseColor;
                    }
                    return accentColor;
                // State100001 alone gives BaseColor; every other state reaching this case gives
                // Palette[4].
                case ContentKind.Kind57:
                    if (b == RenderContext.State1) {
                        return AccentColor01;
                    }
                    if (b == RenderContext.State100001) {
                        return BaseColor;
                    }
                    return Palette[4];
                default:
                    // This uses the same resource-id message as the alignment method's default.
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }
        }
    }
}
