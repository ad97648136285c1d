/*
 * Maps each content kind numbered 0 through 63 to a background draw mode, a trimming result and a
 * prefix result for long text, as overrides of the color table base. All three methods follow the
 * same pattern. Each asks ContextChecks whether the render context is disabled and, if so, returns
 * a fixed fallback before looking at the kind. Otherwise it maps the kind through a switch whose
 * cases together cover every value from 0 to 63, and any other value reaches an
 * ArgumentOutOfRangeException. The methods share no state, so they can be called in any order.
 */
using System;
using System.Windows.Forms;

namespace RibbonRendering
{
    using ContentKind = global::ContentModel2.ContentKind;

    public partial class BackgroundStyleProvider : Rendering4.ColorTableBase
    {
        /// <summary>
        /// NoInlining stops the JIT from inlining this override, so it runs as its own call and
        /// appears as its own frame in stack traces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Chrome.BackDrawMode GetContentLongTextMultiLine(ContentKind kind, Styling4.RenderContext context)
        {
            ContentKind current = kind;
            // The disabled check runs before the switch. A disabled context therefore yields draw
            // mode 0 even for a kind outside 0..63, which would otherwise throw.
            if (Utilities.ContextChecks.IsDisabled(context)) return (Chrome.BackDrawMode)0;
            // The switch works on the enum's numeric value and lists every value explicitly. A new
            // kind above 63 would need a case added in each of the three methods, or it would
            // throw here.
            switch (current)
            {
                // Kinds 24 through 32, a run of nine values, are the only ones mapped to draw mode
                // 2.
                case (ContentKind)24:
                case (ContentKind)25:
                case (ContentKind)26:
                case (ContentKind)27:
                case (ContentKind)28:
                case (ContentKind)29:
                case (ContentKind)30:
                case (ContentKind)31:
                case (ContentKind)32:
                    return (Chrome.BackDrawMode)2;
                // Every other kind in range, 0–23 and 33–63, gets draw mode 1. For example, kind
                // 23 gives 1, kind 24 gives 2, and kind 33 drops back to 1.
                case (ContentKind)0:
                case (ContentKind)1:
                case (ContentKind)2:
                case (ContentKind)3:
                case (ContentKind)4:
                case (ContentKind)5:
                case (ContentKind)6:
                case (ContentKind)7:
                case (ContentKind)8:
                case (ContentKind)9:
                case (ContentKind)10:
                case (ContentKind)11:
                case (ContentKind)12:
                case (ContentKind)13:
                case (ContentKind)14:
                case (ContentKind)15:
                case (ContentKind)16:
                case (ContentKind)17:
                case (ContentKind)18:
                case (ContentKind)19:
                case (ContentKind)20:
                case (ContentKind)21:
                case (ContentKind)22:
                case (ContentKind)23:
                case (ContentKind)33:
                case (ContentKind)34:
                case (ContentKind)35:
                case (ContentKind)36:
                case (ContentKind)37:
                case (ContentKind)38:
                case (ContentKind)39:
                case (ContentKind)40:
                case (ContentKind)41:
                case (ContentKind)42:
                case (ContentKind)43:
                case (ContentKind)44:
                case (ContentKind)45:
                case (ContentKind)46:
                case (ContentKind)47:
                case (ContentKind)48:
                case (ContentKind)49:
                case (ContentKind)50:
                case (ContentKind)51:
                case (ContentKind)52:
                case (ContentKind)53:
                case (ContentKind)54:
                case (ContentKind)55:
                case (ContentKind)56:
                case (ContentKind)57:
                case (ContentKind)58:
                case (ContentKind)59:
                case (ContentKind)60:
                case (ContentKind)61:
                case (ContentKind)62:
                case (ContentKind)63:
                    return (Chrome.BackDrawMode)1;

            }
            // Reached only for kinds below 0 or above 63 when the context is not disabled. The
            // message comes from the resource lookup, with the same key used by all three methods.
            throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
        }

        /// <summary>
        /// Inlining is disabled here as well, matching the draw mode method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override TextTrimming.TrimResult GetContentLongTextTrim(ContentKind kind, Styling4.RenderContext context)
        {
            ContentKind current = kind;
            // A disabled context returns -1, which differs from the 3 returned for every valid
            // kind, and the range check is skipped.
            if (Utilities.ContextChecks.IsDisabled(context)) return (TextTrimming.TrimResult)(-1);
            switch (current)
            {
                // All 64 kinds share one result, so this switch mainly acts as a range check. Kind
                // 0 and kind 40 both give 3, while kind 64 throws.
                case (ContentKind)0:
                case (ContentKind)1:
                case (ContentKind)2:
                case (ContentKind)3:
                case (ContentKind)4:
                case (ContentKind)5:
                case (ContentKind)6:
                case (ContentKind)7:
                case (ContentKind)8:
                case (ContentKind)9:
                case (ContentKind)10:
                case (ContentKind)11:
                case (ContentKind)12:
                case (ContentKind)13:
                case (ContentKind)14:
                case (ContentKind)15:
                case (ContentKind)16:
                case (ContentKind)17:
                case (ContentKind)18:
                case (ContentKind)19:
                case (ContentKind)20:
                case (ContentKind)21:
                case (ContentKind)22:
                case (ContentKind)23:
                case (ContentKind)24:
                case (ContentKind)25:
                case (ContentKind)26:
                case (ContentKind)27:
                case (ContentKind)28:
                case (ContentKind)29:
                case (ContentKind)30:
                case (ContentKind)31:
                case (ContentKind)32:
                case (ContentKind)33:
                case (ContentKind)34:
                case (ContentKind)35:
                case (ContentKind)36:
                case (ContentKind)37:
                case (ContentKind)38:
                case (ContentKind)39:
                case (ContentKind)40:
                case (ContentKind)41:
                case (ContentKind)42:
                case (ContentKind)43:
                case (ContentKind)44:
                case (ContentKind)45:
                case (ContentKind)46:
                case (ContentKind)47:
                case (ContentKind)48:
                case (ContentKind)49:
                case (ContentKind)50:
                case (ContentKind)51:
                case (ContentKind)52:
                case (ContentKind)53:
                case (ContentKind)54:
                case (ContentKind)55:
                case (ContentKind)56:
                case (ContentKind)57:
                case (ContentKind)58:
                case (ContentKind)59:
                case (ContentKind)60:
                case (ContentKind)61:
                case (ContentKind)62:
                case (ContentKind)63:
                    return (TextTrimming.TrimResult)3;

            }
            // Thrown for any kind outside 0..63, such as a negative value cast to the enum, once
            // the context has passed the disabled check.
            throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
        }

        /// <summary>
        /// Inlining is disabled for the same reason as in the other two overrides.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override TextPrefixes.PrefixResult GetContentLongTextPrefix(ContentKind kind, Styling4.RenderContext context)
        {
            ContentKind current = kind;
            // As in the trim method, a disabled context gets -1 before the kind is examined, so
            // even an out-of-range kind does not throw.
            if (Utilities.ContextChecks.IsDisabled(context)) return (TextPrefixes.PrefixResult)(-1);
            switch (current)
            {
                // Result 0 covers two separate runs, 19–51 and 61–63, with a gap between them.
                case (ContentKind)19:
                case (ContentKind)20:
                case (ContentKind)21:
                case (ContentKind)22:
                case (ContentKind)23:
                case (ContentKind)24:
                case (ContentKind)25:
                case (ContentKind)26:
                case (ContentKind)27:
                case (ContentKind)28:
                case (ContentKind)29:
                case (ContentKind)30:
                case (ContentKind)31:
                case (ContentKind)32:
                case (ContentKind)33:
                case (ContentKind)34:
                case (ContentKind)35:
                case (ContentKind)36:
                case (ContentKind)37:
                case (ContentKind)38:
                case (ContentKind)39:
                case (ContentKind)40:
                case (ContentKind)41:
                case (ContentKind)42:
                case (ContentKind)43:
                case (ContentKind)44:
                case (ContentKind)45:
                case (ContentKind)46:
                case (ContentKind)47:
                case (ContentKind)48:
                case (ContentKind)49:
                case (ContentKind)50:
                case (ContentKind)51:
                case (ContentKind)61:
                case (ContentKind)62:
                case (ContentKind)63:
                    return (TextPrefixes.PrefixResult)0;
                // Result 1 covers the rest of the range, 0–18 and 52–60. For example, kind 18
                // gives 1, kind 19 gives 0, kind 52 gives 1 again, and kind 61 goes back to 0.
                case (ContentKind)0:
                case (ContentKind)1:
                case (ContentKind)2:
                case (ContentKind)3:
                case (ContentKind)4:
                case (ContentKind)5:
                case (ContentKind)6:
                case (ContentKind)7:
                case (ContentKind)8:
                case (ContentKind)9:
                case (ContentKind)10:
                case (ContentKind)11:
                case (ContentKind)12:
                case (ContentKind)13:
                case (ContentKind)14:
                case (ContentKind)15:
                case (ContentKind)16:
                case (ContentKind)17:
                case (ContentKind)18:
                case (ContentKind)52:
                case (ContentKind)53:
                case (ContentKind)54:
                case (ContentKind)55:
                case (ContentKind)56:
                case (ContentKind)57:
                case (ContentKind)58:
                case (ContentKind)59:
                case (ContentKind)60:
                    return (TextPrefixes.PrefixResult)1;

            }
            // Uses the same exception and message key as the other two methods and is reached only
            // for kinds outside 0..63.
            throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
        }

    }

}
