/*
 * Picks a display color, and separately a text style, for a content kind drawn in a given render
 * context. The color method runs its checks in a fixed order: an empty context first, then the
 * current-file-command kind, then a foreground shortcut that covers most kinds, and finally a
 * per-kind switch that often branches again on the context. Kinds the switch does not list either
 * throw or give an empty color, depending on IsEnabled. The style method returns Regular when
 * disabled or for an empty context, Italic for kinds inside a value range, and throws otherwise.
 */
using System;
using Rendering4;
using Styles3;
using Styling4;
using ContentModel2;
using Utilities;
using Resources2;

namespace App.Borders {
    public partial class RibbonColorTable : ColorTableBase {
        /// <summary>Returns the requested color from the color table.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override System.Drawing.Color GetContentLongTextColor2(ContentKind kind, RenderContext context) {
            // An empty context returns Color.Empty before any kind is examined, so no kind can
            // throw for it.
            if (ContextChecks.IsEmptyContext(context))
                return System.Drawing.Color.Empty;
            // When IsAlternate is true this kind gets BorderColor01 in every context; otherwise
            // foreground gets AdjustColor applied to accentColor, and every other context gets
            // accentColor unchanged.
            if (kind == ContentKind.CurrentFileCommand) {
                if (IsAlternate())
                    return BorderColor01;
                return context == RenderContext.FOREGROUND ? ColorTableBase.AdjustColor(accentColor) : accentColor;
            }
            // Foreground returns AccentColor01 here for every kind except the three EndOfLineWith
            // kinds and the three DollarSign kinds, so the switch below sees FOREGROUND only for
            // those six kinds.
            if (context == RenderContext.FOREGROUND
                && kind != ContentKind.EndOfLineWithInsert && kind != ContentKind.EndOfLineWithDelete && kind != ContentKind.EndOfLineWithInsertAndDelete
                && kind != ContentKind.DollarSignRound && kind != ContentKind.DollarSignSquare && kind != ContentKind.DollarSignCurly)
                return AccentColor01;

            // Each case returns or throws. A kind not listed leaves the switch and is handled by
            // the IsEnabled check at the end.
            switch (kind) {
            case ContentKind.DirectoryName:
            case ContentKind.MsgId:
            case ContentKind.ForwardSearch:
            case ContentKind.BackwardSearch:
            case ContentKind.At:
            case ContentKind.Msg:
            case ContentKind.Exclamation:
                // The yellow and green highlights and VISIT_REGION_COLOR_END give BaseColor, and
                // any other context gives Palette[4].
                switch (context) {
                case RenderContext.FOREGROUND:
                    return AccentColor01;
                case RenderContext.HIGHLIGHT_YELLOW:
                case RenderContext.HIGHLIGHT_GREEN:
                case RenderContext.VISIT_REGION_COLOR_END:
                    return BaseColor;
                default:
                    return Palette[4];
                }
            // Matches the case above except for the default, which gives accentColor instead of
            // Palette[4].
            case (ContentModel2.ContentKind)7:
                switch (context) {
                case RenderContext.FOREGROUND:
                    return AccentColor01;
                case RenderContext.HIGHLIGHT_YELLOW:
                case RenderContext.HIGHLIGHT_GREEN:
                case RenderContext.VISIT_REGION_COLOR_END:
                    return BaseColor;
                default:
                    return accentColor;
                }
            // These kinds get accentColor in every context that reaches this switch.
            case ContentKind.Undef:
            case (ContentModel2.ContentKind)9:
            case ContentKind.Bom:
            case ContentKind.PreviewText:
            case ContentKind.EndOfFile:
            case ContentKind.Delete:
            case ContentKind.Insert:
            case (ContentModel2.ContentKind)15:
            case ContentKind.Command:
            case ContentKind.EndOfLine:
            case ContentKind.EndOfLineInChangeMode:
            case ContentKind.EndOfLineWhenSelected:
            case ContentKind.UnimportantText:
            case (ContentModel2.ContentKind)21:
            case ContentKind.Mail:
            case ContentKind.InsertLine:
            case ContentKind.DeleteLine:
            case (ContentModel2.ContentKind)25:
            case (ContentModel2.ContentKind)26:
            case ContentKind.MessageId:
            case ContentKind.MailTo:
            case (ContentModel2.ContentKind)29:
                return accentColor;
            case ContentKind.String:
            case ContentKind.Character:
            case ContentKind.Hex:
            case ContentKind.AlarmBell:
            case ContentKind.Notepad:
                // For example, String in BACKGROUND gives BaseColor, while String in HIGHLIGHT_RED
                // gives accentColor.
                if (context == RenderContext.BACKGROUND || context == RenderContext.SELECTION_COLOR_FLAG)
                    return BaseColor;
                return accentColor;
            case ContentKind.PreviousChangeOperation:
            case ContentKind.CurrentChangeOperation:
            case ContentKind.NextChangeOperation:
                // Only the yellow highlight gets accentColor, and every other context gets
                // BaseColor.
                if (context == RenderContext.HIGHLIGHT_YELLOW)
                    return accentColor;
                return BaseColor;
            case ContentKind.Escape:
            case ContentKind.AtOperator:
                // Only the red highlight gets accentColor here.
                if (context == RenderContext.HIGHLIGHT_RED)
                    return accentColor;
                return BaseColor;
            case ContentKind.Invisible:
            case ContentKind.Special:
            case ContentKind.Address:
            case ContentKind.NoExist:
                return BaseColor;
            case ContentKind.DollarSignRound:
            case ContentKind.DollarSignSquare:
            case ContentKind.DollarSignCurly:
                // These kinds pass the foreground shortcut above, so foreground is decided here
                // and gives BorderColor01.
                if (context == RenderContext.FOREGROUND)
                    return BorderColor01;
                return BaseColor;
            case ContentKind.GoToLine:
                if (context == RenderContext.FOREGROUND)
                    return AccentColor01;
                return Palette[4];
            case (ContentModel2.ContentKind)48:
            case (ContentModel2.ContentKind)49:
            case (ContentModel2.ContentKind)50:
            case ContentKind.Integer:
            case ContentKind.IntegerReference:
            case ContentKind.UserMacro:
            // The EndOfLineWith kinds also pass the foreground shortcut, so they get BaseColor
            // even in foreground.
            case ContentKind.EndOfLineWithInsert:
            case ContentKind.EndOfLineWithDelete:
            case ContentKind.EndOfLineWithInsertAndDelete:
            case ContentKind.Shell:
            case (ContentModel2.ContentKind)58:
            case ContentKind.RuleFile:
                return BaseColor;
            case ContentKind.Format:
            case ContentKind.Regexp:
                // Four contexts give BaseColor and four highlight-style contexts give accentColor.
                // Any other context throws ArgumentOutOfRangeException with a resource message.
                switch (context) {
                case RenderContext.FOREGROUND:
                case RenderContext.BACKGROUND:
                case RenderContext.GREYED_FOREGROUND:
                case RenderContext.SELECTION_COLOR_FLAG:
                    return BaseColor;
                case RenderContext.HIGHLIGHT_RED:
                case RenderContext.HIGHLIGHT_YELLOW:
                case RenderContext.HIGHLIGHT_GREEN:
                case RenderContext.VISIT_REGION_COLOR_END:
                    return accentColor;
                default:
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
                }
            case ContentKind.CurrentFile:
                IsAlternate();
                // A disabled table gives AccentColor01 for every context. When enabled, the yellow
                // and green highlights and SELECT_ONLY_A_DEAD_ZONE give accentColor, and all else
                // gives BaseColor.
                if (!IsEnabled())
                    return AccentColor01;
                if (context == RenderContext.FOREGROUND)
                    return BorderColor04;
                switch (context) {
                case RenderContext.HIGHLIGHT_YELLOW:
                case RenderContext.HIGHLIGHT_GREEN:
                case RenderContext.SELECT_ONLY_A_DEAD_ZONE:
                    return accentColor;
                default:
                    return BaseColor;
                }
            case ContentKind.CurrentFileCommand:
                throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }

            // Kinds without a case throw when the table is enabled and return Color.Empty when it
            // is disabled.
            if (IsEnabled())
                throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            return System.Drawing.Color.Empty;
        }

        /// <summary>Returns the requested color style from the color table.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override BackColorStyle GetContentLongTextColorStyle(ContentKind kind, RenderContext context) {
            IsAlternate();
            // Being disabled or having an empty context is checked before the kind, so these calls
            // return Regular and never throw.
            if (!IsEnabled() || ContextChecks.IsEmptyContext(context))
                return BackColorStyle.Regular;
            // The comparison uses the enum's numeric values, so any kind whose value lies between
            // Undef and DollarSignCurly is Italic, including values that have no name.
            if (kind >= ContentKind.Undef && kind <= ContentKind.DollarSignCurly)
                return BackColorStyle.Italic;
            // Kinds outside that range throw ArgumentOutOfRangeException.
            throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
        }
    }
}
