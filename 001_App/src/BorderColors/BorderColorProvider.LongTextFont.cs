/*
 * Maps a content kind and render context to the font, text hint and multi-line draw mode used for
 * long text content. Each method first tests the render context with a guard helper and, when it
 * matches, returns a fixed answer without looking at the kind. Otherwise kinds 0 to 63 are
 * accepted and any other kind raises ArgumentOutOfRangeException. The font lookup is a two-stage
 * choice: most kinds map straight to a font field, while a few fall through to a second switch on
 * the context. GetContentLongTextNewFont is that font lookup preceded by DefineFonts.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using Chrome;
using ContentModel2;
using Styling4;
using Utilities;
using Rendering4;
using Resources2;
using TextLayout;

namespace BorderColors
{
    public partial class BorderColorProvider : ColorTableBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Font GetContentLongTextFont(ContentKind a, RenderContext b)
        {
            // When hMWdK0IirtYICX4dhCZi accepts the context, the kind switch is skipped entirely,
            // so even an out-of-range kind returns without throwing.
            if (hMWdK0IirtYICX4dhCZi(b))
            {
                // Only this one context and kind pair yields a font on the guarded path; every
                // other pair there returns null, so callers must handle a null font.
                if (b == (RenderContext)1048608 && a == (ContentKind)5)
                {
                    return this.abKraHaCumr;
                }

                return null;
            }

            // The cases cover every kind from 0 to 63 exactly once; for example, kind 5 returns
            // TabFont, kind 38 returns CdurJ4oRycn, and kind 64 reaches default and throws.
            switch (a)
            {
                case (ContentKind)5:
                    return this.TabFont;
                case (ContentKind)24:
                case (ContentKind)25:
                case (ContentKind)26:
                case (ContentKind)27:
                case (ContentKind)28:
                case (ContentKind)29:
                case (ContentKind)30:
                case (ContentKind)31:
                case (ContentKind)32:
                case (ContentKind)38:
                    return this.CdurJ4oRycn;
                case (ContentKind)33:
                case (ContentKind)35:
                case (ContentKind)36:
                case (ContentKind)37:
                case (ContentKind)39:
                case (ContentKind)40:
                case (ContentKind)42:
                case (ContentKind)44:
                    return this.ItalicFont;
                case (ContentKind)19:
                case (ContentKind)20:
                case (ContentKind)21:
                case (ContentKind)22:
                case (ContentKind)23:
                case (ContentKind)34:
                case (ContentKind)41:
                case (ContentKind)43:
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
                    return this.UnderlineFont;
                case (ContentKind)54:
                case (ContentKind)56:
                case (ContentKind)57:
                    return this.HeaderFont;
                case (ContentKind)52:
                case (ContentKind)53:
                case (ContentKind)55:
                case (ContentKind)58:
                case (ContentKind)59:
                case (ContentKind)60:
                    // These six kinds leave the switch instead of returning, so their font depends
                    // on the render context below.
                    break;
                case (ContentKind)0:
                case (ContentKind)1:
                case (ContentKind)2:
                case (ContentKind)3:
                case (ContentKind)4:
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
                    return this.smallFont;
                default:
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }

            // Reached only for kinds 52, 53, 55, 58, 59 and 60; for example, context 4098 with
            // kind 53 gives FooterFont, while context 1 with the same kind gives HeaderFont.
            switch (b)
            {
                case (RenderContext)4098:
                case (RenderContext)4100:
                case (RenderContext)4104:
                    return this.FooterFont;
            }

            return this.HeaderFont;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Font GetContentLongTextNewFont(ContentKind a, RenderContext b)
        {
            // The lookup reads the font fields after DefineFonts has run, rather than as they
            // stood before the call.
            this.DefineFonts();
            return this.GetContentLongTextFont(a, b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override TextHintKind GetContentLongTextHint(ContentKind a, RenderContext b)
        {
            // This uses ContextChecks.fFRIPu7DcVj rather than the guard the other two methods use;
            // when it matches, -1 is returned before the kind is range-checked.
            if (ContextChecks.fFRIPu7DcVj(b))
            {
                return (TextHintKind)(-1);
            }

            // This is the same 0 to 63 range the font switch accepts; within it the hint does not
            // vary with kind or context.
            if (a < (ContentKind)0 || a > (ContentKind)63)
            {
                throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }

            return (TextHintKind)2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override BackDrawMode GetContentLongTextMultiLine(ContentKind a, RenderContext b)
        {
            // Guarded contexts get mode 0 whatever the kind; all other contexts with a valid kind
            // get mode 1.
            if (hMWdK0IirtYICX4dhCZi(b))
            {
                return (BackDrawMode)0;
            }

            if (a < (ContentKind)0 || a > (ContentKind)63)
            {
                throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }

            return (BackDrawMode)1;
        }
    }
}
