/*
 * Picks a layout result and a long-text color for each content kind, with the color also depending
 * on the render context, as overrides of Rendering4.ColorTableBase. Both methods first run a
 * static check on the context and return a sentinel (-1 or Color.Empty) when it passes. Otherwise
 * they choose by kind, and some kind groups then look at the context again. Every kind from 0 to
 * 63 is handled, and any other kind value throws ArgumentOutOfRangeException. Colors come from
 * class-level members or from this instance's Palette, and no state is changed.
 */
namespace App.Borders
{
    public partial class RibbonColorTable : Rendering4.ColorTableBase
    {
        /// <summary>
        /// Returns -1 when Lp6YiPINmq9QTfrJJ8s7 accepts the context. Otherwise the result depends
        /// on kind alone: 0 for kinds 15, 21, 22 and 46–48, 2 for kind 23, and 1 for every other
        /// kind from 0 to 63. Past the first check the context has no effect, so kind 22 gives 0
        /// and kind 24 gives 1 in any context. The NoInlining attribute keeps the JIT from inlining
        /// this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Layout2.ShortTextResult GetContentLongTextMultiLineH(ContentModel2.ContentKind kind, Styling4.RenderContext context)
        {
            // The check runs before the kind is examined, so when it passes even an out-of-range
            // kind yields -1 instead of throwing.
            if (Rendering4.ColorTableBase.Lp6YiPINmq9QTfrJJ8s7(context))
            {
                // The -1 is cast into Layout2.ShortTextResult and stays distinct from the 0, 1 and
                // 2 returned below.
                return (Layout2.ShortTextResult)(-1);
            }
            switch (kind)
            {
                case (ContentModel2.ContentKind)0:
                case (ContentModel2.ContentKind)1:
                case (ContentModel2.ContentKind)2:
                case (ContentModel2.ContentKind)3:
                case (ContentModel2.ContentKind)4:
                case (ContentModel2.ContentKind)5:
                case (ContentModel2.ContentKind)6:
                case (ContentModel2.ContentKind)7:
                case (ContentModel2.ContentKind)8:
                case (ContentModel2.ContentKind)9:
                case (ContentModel2.ContentKind)10:
                case (ContentModel2.ContentKind)11:
                case (ContentModel2.ContentKind)12:
                case (ContentModel2.ContentKind)13:
                case (ContentModel2.ContentKind)14:
                case (ContentModel2.ContentKind)16:
                case (ContentModel2.ContentKind)17:
                case (ContentModel2.ContentKind)18:
                case (ContentModel2.ContentKind)19:
                case (ContentModel2.ContentKind)20:
                case (ContentModel2.ContentKind)24:
                case (ContentModel2.ContentKind)25:
                case (ContentModel2.ContentKind)26:
                case (ContentModel2.ContentKind)27:
                case (ContentModel2.ContentKind)28:
                case (ContentModel2.ContentKind)29:
                case (ContentModel2.ContentKind)30:
                case (ContentModel2.ContentKind)31:
                case (ContentModel2.ContentKind)32:
                case (ContentModel2.ContentKind)33:
                case (ContentModel2.ContentKind)34:
                case (ContentModel2.ContentKind)35:
                case (ContentModel2.ContentKind)36:
                case (ContentModel2.ContentKind)37:
                case (ContentModel2.ContentKind)38:
                case (ContentModel2.ContentKind)39:
                case (ContentModel2.ContentKind)40:
                case (ContentModel2.ContentKind)41:
                case (ContentModel2.ContentKind)42:
                case (ContentModel2.ContentKind)43:
                case (ContentModel2.ContentKind)44:
                case (ContentModel2.ContentKind)45:
                case (ContentModel2.ContentKind)49:
                case (ContentModel2.ContentKind)50:
                case (ContentModel2.ContentKind)51:
                case (ContentModel2.ContentKind)52:
                case (ContentModel2.ContentKind)53:
                case (ContentModel2.ContentKind)54:
                case (ContentModel2.ContentKind)55:
                case (ContentModel2.ContentKind)56:
                case (ContentModel2.ContentKind)57:
                case (ContentModel2.ContentKind)58:
                case (ContentModel2.ContentKind)59:
                case (ContentModel2.ContentKind)60:
                case (ContentModel2.ContentKind)61:
                case (ContentModel2.ContentKind)62:
                case (ContentModel2.ContentKind)63:
                    return (Layout2.ShortTextResult)1;
                case (ContentModel2.ContentKind)15:
                case (ContentModel2.ContentKind)21:
                case (ContentModel2.ContentKind)22:
                case (ContentModel2.ContentKind)46:
                case (ContentModel2.ContentKind)47:
                case (ContentModel2.ContentKind)48:
                    return (Layout2.ShortTextResult)0;
                case (ContentModel2.ContentKind)23:
                    return (Layout2.ShortTextResult)2;
                default:
                    // Reached only for kind values outside 0–63, since every value in that range
                    // has a case above; the message text comes from a resource lookup by number.
                    throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
        }

        /// <summary>
        /// Resolves the color in a fixed order: the context check, then kind 37, then a blanket
        /// rule for context 1, then a per-kind switch whose groups may test the context again.
        /// Because of this order, a context of 1 reaches the switch only for kinds 46–48 and 61–63.
        /// Every other kind under context 1 returns AccentColor01, except kind 37.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override System.Drawing.Color GetContentLongTextColor1(ContentModel2.ContentKind kind, Styling4.RenderContext context)
        {
            // Empty is returned before the kind is looked at, so an invalid kind does not throw
            // when this check passes.
            if (Utilities.ContextChecks.fFRIPu7DcVj(context))
            {
                return System.Drawing.Color.Empty;
            }
            // Kind 37 is tested before the context-1 rule below. Under context 1 it gets
            // kiMryfTrj5N applied to accentColor instead of AccentColor01, and under any other
            // context it gets accentColor unchanged. Moving this test after the next one would
            // change the context-1 result.
            if (kind == (ContentModel2.ContentKind)37)
            {
                if (context != (Styling4.RenderContext)1)
                {
                    return RibbonColorTable.accentColor;
                }
                return Rendering4.ColorTableBase.kiMryfTrj5N(RibbonColorTable.accentColor);
            }
            // Context 1 takes priority over the kind switch for every kind except 46–48 and 61–63.
            // Those kinds fall through so the switch can give them BaseColor and BorderColor01
            // respectively.
            if (context == (Styling4.RenderContext)1
                && kind != (ContentModel2.ContentKind)46
                && kind != (ContentModel2.ContentKind)47
                && kind != (ContentModel2.ContentKind)48
                && kind != (ContentModel2.ContentKind)61
                && kind != (ContentModel2.ContentKind)62
                && kind != (ContentModel2.ContentKind)63)
            {
                return RibbonColorTable.AccentColor01;
            }
            // Contexts are matched as exact values, not as bit tests: 4098 and 2 are separate
            // cases, so a group that lists 4098 does not catch 2, and a group that lists 2 does
            // not catch 4098.
            switch (kind)
            {
                case (ContentModel2.ContentKind)5:
                    // For kind 5, contexts 4098, 4100 and 1048577 give accentColor, and any other
                    // context that reaches here gives BaseColor. For example, context 2 gives
                    // BaseColor even though 4098 is listed.
                    switch (context)
                    {
                        case (Styling4.RenderContext)1:
                            return RibbonColorTable.BorderColor04;
                        case (Styling4.RenderContext)4098:
                        case (Styling4.RenderContext)4100:
                        case (Styling4.RenderContext)1048577:
                            return RibbonColorTable.accentColor;
                        default:
                            return RibbonColorTable.BaseColor;
                    }
                case (ContentModel2.ContentKind)0:
                case (ContentModel2.ContentKind)1:
                case (ContentModel2.ContentKind)4:
                case (ContentModel2.ContentKind)6:
                case (ContentModel2.ContentKind)7:
                case (ContentModel2.ContentKind)8:
                case (ContentModel2.ContentKind)9:
                case (ContentModel2.ContentKind)10:
                case (ContentModel2.ContentKind)16:
                case (ContentModel2.ContentKind)17:
                case (ContentModel2.ContentKind)18:
                case (ContentModel2.ContentKind)19:
                case (ContentModel2.ContentKind)33:
                case (ContentModel2.ContentKind)34:
                case (ContentModel2.ContentKind)35:
                case (ContentModel2.ContentKind)36:
                case (ContentModel2.ContentKind)38:
                case (ContentModel2.ContentKind)39:
                case (ContentModel2.ContentKind)40:
                case (ContentModel2.ContentKind)43:
                case (ContentModel2.ContentKind)44:
                case (ContentModel2.ContentKind)45:
                    return RibbonColorTable.accentColor;
                case (ContentModel2.ContentKind)2:
                case (ContentModel2.ContentKind)3:
                case (ContentModel2.ContentKind)11:
                case (ContentModel2.ContentKind)13:
                case (ContentModel2.ContentKind)14:
                    // For kinds 2, 3, 11, 13 and 14, only contexts 2 and 1048578 give BaseColor;
                    // all others, such as 4 or 4098, give accentColor.
                    if (context == (Styling4.RenderContext)2 || context == (Styling4.RenderContext)1048578)
                    {
                        return RibbonColorTable.BaseColor;
                    }
                    return RibbonColorTable.accentColor;
                case (ContentModel2.ContentKind)52:
                case (ContentModel2.ContentKind)53:
                case (ContentModel2.ContentKind)55:
                case (ContentModel2.ContentKind)56:
                case (ContentModel2.ContentKind)58:
                case (ContentModel2.ContentKind)59:
                case (ContentModel2.ContentKind)60:
                    // Contexts 4098, 4100 and 4104 give BaseColor, and other contexts fall back to
                    // the fifth Palette entry. So kind 52 with context 2 takes its color from this
                    // instance's Palette rather than from a class-level color.
                    switch (context)
                    {
                        case (Styling4.RenderContext)1:
                            return RibbonColorTable.AccentColor01;
                        case (Styling4.RenderContext)4098:
                        case (Styling4.RenderContext)4100:
                        case (Styling4.RenderContext)4104:
                            return RibbonColorTable.BaseColor;
                        default:
                            return this.Palette[4];
                    }
                case (ContentModel2.ContentKind)26:
                case (ContentModel2.ContentKind)29:
                case (ContentModel2.ContentKind)32:
                    // For kinds 26, 29 and 32, only context 4098 gives accentColor; 4100, 4104 and
                    // every other context give BaseColor.
                    if (context == (Styling4.RenderContext)4098)
                    {
                        return RibbonColorTable.accentColor;
                    }
                    return RibbonColorTable.BaseColor;
                case (ContentModel2.ContentKind)27:
                case (ContentModel2.ContentKind)28:
                    // Kinds 27 and 28 follow a similar single-context rule keyed on 8: only
                    // context 8 gives accentColor.
                    if (context != (Styling4.RenderContext)8)
                    {
                        return RibbonColorTable.BaseColor;
                    }
                    return RibbonColorTable.accentColor;
                case (ContentModel2.ContentKind)24:
                case (ContentModel2.ContentKind)25:
                case (ContentModel2.ContentKind)30:
                case (ContentModel2.ContentKind)31:
                    return RibbonColorTable.BaseColor;
                case (ContentModel2.ContentKind)61:
                case (ContentModel2.ContentKind)62:
                case (ContentModel2.ContentKind)63:
                    // Kinds 61–63 reach here under context 1 because the blanket rule excludes
                    // them, so this is where they receive BorderColor01; other contexts give
                    // BaseColor.
                    if (context != (Styling4.RenderContext)1)
                    {
                        return RibbonColorTable.BaseColor;
                    }
                    return RibbonColorTable.BorderColor01;
                case (ContentModel2.ContentKind)20:
                case (ContentModel2.ContentKind)21:
                case (ContentModel2.ContentKind)22:
                case (ContentModel2.ContentKind)23:
                case (ContentModel2.ContentKind)41:
                case (ContentModel2.ContentKind)42:
                case (ContentModel2.ContentKind)46:
                case (ContentModel2.ContentKind)47:
                case (ContentModel2.ContentKind)48:
                case (ContentModel2.ContentKind)49:
                case (ContentModel2.ContentKind)50:
                case (ContentModel2.ContentKind)51:
                    // Kinds 46–48 give BaseColor in every context, including 1, since they skip
                    // the blanket rule.
                    return RibbonColorTable.BaseColor;
                case (ContentModel2.ContentKind)12:
                case (ContentModel2.ContentKind)15:
                    // Kinds 12 and 15 accept only the eight listed contexts. Any other context
                    // value, such as 16, throws ArgumentOutOfRangeException instead of getting a
                    // default color.
                    switch (context)
                    {
                        case (Styling4.RenderContext)1:
                        case (Styling4.RenderContext)2:
                        case (Styling4.RenderContext)4:
                        case (Styling4.RenderContext)1048578:
                            return RibbonColorTable.BaseColor;
                        case (Styling4.RenderContext)8:
                        case (Styling4.RenderContext)4098:
                        case (Styling4.RenderContext)4100:
                        case (Styling4.RenderContext)4104:
                            return RibbonColorTable.accentColor;
                        default:
                            throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252812));
                    }
                case (ContentModel2.ContentKind)57:
                    if (context == (Styling4.RenderContext)1)
                    {
                        return RibbonColorTable.AccentColor01;
                    }
                    // When the context is not 1, kind 57 takes the fifth Palette entry, matching
                    // the default branch of the 52–60 group.
                    return this.Palette[4];
                case (ContentModel2.ContentKind)54:
                    if (!Rendering4.ColorTableBase.LyrtOPINsjdE22yuxAOA() && context == (Styling4.RenderContext)1)
                    {
                        return RibbonColorTable.AccentColor01;
                    }
                    // For kind 54, contexts 4098, 4100 and 4104 give BaseColor and any other
                    // context gives accentColor. The neighbouring kinds 52–60 fall back to the
                    // fifth Palette entry instead.
                    switch (context)
                    {
                        case (Styling4.RenderContext)4098:
                        case (Styling4.RenderContext)4100:
                        case (Styling4.RenderContext)4104:
                            return RibbonColorTable.BaseColor;
                        default:
                            return RibbonColorTable.accentColor;
                    }
                default:
                    // Reached only for kinds outside 0–63. Kind 37 has no case here but never
                    // arrives, because it returns before the switch.
                    throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
        }
    }
}
