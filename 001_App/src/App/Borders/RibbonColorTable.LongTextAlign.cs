/*
 * Maps each ContentKind value to a category through three overrides of ColorTableBase in this part
 * of RibbonColorTable. One override yields a PrefixResult, and the H and V overrides each yield a
 * ShortTextResult. Each method first checks the RenderContext; if it is blocked, the method
 * returns the 无法缩放 member of its result type without looking at the kind. Otherwise a switch picks
 * the result, and any kind not listed falls to a default that throws. The methods share no state
 * and can be called in any order, and the same kind can map differently in H and V.
 */
using System;
using System.Runtime.CompilerServices;
using Rendering4;
using TextPrefixes;
using Layout2;
using ContentModel2;
using Utilities;
using Resources2;
using Styling4;

namespace App.Borders
{
    public partial class RibbonColorTable : ColorTableBase
    {
        /// <summary>
        /// NoInlining keeps this override as its own call frame, so the JIT never inlines it into
        /// callers. Once the context passes the check, the result depends only on the kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override PrefixResult GetContentLongTextPrefix(ContentKind a, RenderContext b)
        {
            // The context check runs before the switch, so a blocked context returns 无法缩放 even for
            // a kind the switch would reject. An unlisted kind throws only when the context is not
            // blocked.
            if (ContextChecks.IsContextBlocked(b)) return PrefixResult.无法缩放;
            switch (a)
            {
                // 首行缩紧, the three kinds listed with 排除, 首行缩紧式1 through 15 and 末行缩紧式1 through 9 all
                // share one result here.
                case ContentKind.首行缩紧:
                case ContentKind.首行缩紧排除两行右边剩余:
                case ContentKind.首行缩紧排除单行右边剩余:
                case ContentKind.末行缩紧排除单行右边剩余:
                case ContentKind.首行缩紧式1:
                case ContentKind.首行缩紧式2:
                case ContentKind.首行缩紧式3:
                case ContentKind.首行缩紧式4:
                case ContentKind.首行缩紧式5:
                case ContentKind.首行缩紧式6:
                case ContentKind.首行缩紧式7:
                case ContentKind.首行缩紧式8:
                case ContentKind.首行缩紧式9:
                case ContentKind.首行缩紧式10:
                case ContentKind.首行缩紧式11:
                case ContentKind.首行缩紧式12:
                case ContentKind.首行缩紧式13:
                case ContentKind.首行缩紧式14:
                case ContentKind.首行缩紧式15:
                case ContentKind.末行缩紧式1:
                case ContentKind.末行缩紧式2:
                case ContentKind.末行缩紧式3:
                case ContentKind.末行缩紧式4:
                case ContentKind.末行缩紧式5:
                case ContentKind.末行缩紧式6:
                case ContentKind.末行缩紧式7:
                case ContentKind.末行缩紧式8:
                case ContentKind.末行缩紧式9:
                    return PrefixResult.竖排或反竖排;
                // Numbers 16 through 48 and the three 简化 kinds form the other group. For example,
                // 首行缩紧式24 lands here and yields 横排或其他方向, while 首行缩紧式15 lands in the group above.
                case ContentKind.首行缩紧式16:
                case ContentKind.首行缩紧式17:
                case ContentKind.首行缩紧式18:
                case ContentKind.首行缩紧式19:
                case ContentKind.首行缩紧式20:
                case ContentKind.首行缩紧式21:
                case ContentKind.首行缩紧式22:
                case ContentKind.首行缩紧式23:
                case ContentKind.首行缩紧式24:
                case ContentKind.首行缩紧式25:
                case ContentKind.首行缩紧式26:
                case ContentKind.首行缩紧式27:
                case ContentKind.首行缩紧式28:
                case ContentKind.首行缩紧式29:
                case ContentKind.首行缩紧式30:
                case ContentKind.首行缩紧式31:
                case ContentKind.首行缩紧式32:
                case ContentKind.首行缩紧式33:
                case ContentKind.首行缩紧式34:
                case ContentKind.首行缩紧式35:
                case ContentKind.首行缩紧式36:
                case ContentKind.首行缩紧式37:
                case ContentKind.首行缩紧式38:
                case ContentKind.首行缩紧式39:
                case ContentKind.首行缩紧式40:
                case ContentKind.首行缩紧式41:
                case ContentKind.首行缩紧式42:
                case ContentKind.首行缩紧式43:
                case ContentKind.首行缩紧式44:
                case ContentKind.首行缩紧式45:
                case ContentKind.首行缩紧式46:
                case ContentKind.首行缩紧式47:
                case ContentKind.首行缩紧式48:
                case ContentKind.简化首行缩紧:
                case ContentKind.简化首行缩紧式1:
                case ContentKind.简化首行缩紧式2:
                    return PrefixResult.横排或其他方向;
                // Any ContentKind value not listed throws ArgumentOutOfRangeException, including a
                // value cast from an undefined integer. The message comes from
                // ResourceStrings.GetString2. A new enum member needs a case here, or callers will
                // see this exception.
                default:
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }
        }

        /// <summary>
        /// This method has the same shape as the prefix method, but three results are possible
        /// after the context check. Its grouping does not follow the numeric ranges used by the
        /// prefix method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ShortTextResult GetContentLongTextH(ContentKind a, RenderContext b)
        {
            // This calls IsContextBlocked on the instance rather than on ContextChecks. The guard
            // still comes first, so a blocked context returns 无法缩放 before the kind is checked.
            if (IsContextBlocked(b)) return ShortTextResult.无法缩放;
            switch (a)
            {
                // Only these four kinds yield 横排段落 in this method.
                case ContentKind.首行缩紧式19:
                case ContentKind.首行缩紧式43:
                case ContentKind.首行缩紧式44:
                case ContentKind.首行缩紧式45:
                    return ShortTextResult.横排段落;
                // This group holds mixed numbers from 5 up to 48, but 首行缩紧式24 is left out and goes
                // to the 竖排段落 group below. Moving a kind between these lists changes only this
                // method's answer, not the prefix or V answer.
                case ContentKind.首行缩紧式5:
                case ContentKind.首行缩紧式6:
                case ContentKind.首行缩紧式9:
                case ContentKind.首行缩紧式12:
                case ContentKind.首行缩紧式16:
                case ContentKind.首行缩紧式17:
                case ContentKind.首行缩紧式18:
                case ContentKind.首行缩紧式20:
                case ContentKind.首行缩紧式21:
                case ContentKind.首行缩紧式22:
                case ContentKind.首行缩紧式23:
                case ContentKind.首行缩紧式25:
                case ContentKind.首行缩紧式26:
                case ContentKind.首行缩紧式27:
                case ContentKind.首行缩紧式28:
                case ContentKind.首行缩紧式29:
                case ContentKind.首行缩紧式30:
                case ContentKind.首行缩紧式31:
                case ContentKind.首行缩紧式32:
                case ContentKind.首行缩紧式33:
                case ContentKind.首行缩紧式34:
                case ContentKind.首行缩紧式35:
                case ContentKind.首行缩紧式36:
                case ContentKind.首行缩紧式37:
                case ContentKind.首行缩紧式38:
                case ContentKind.首行缩紧式39:
                case ContentKind.首行缩紧式40:
                case ContentKind.首行缩紧式41:
                case ContentKind.首行缩紧式42:
                case ContentKind.首行缩紧式46:
                case ContentKind.首行缩紧式47:
                case ContentKind.首行缩紧式48:
                    return ShortTextResult.横排或其他方向;
                // Tracing 首行缩紧式24: here it yields 竖排段落, while GetContentLongTextPrefix gives
                // 横排或其他方向 for the same kind.
                case ContentKind.首行缩紧:
                case ContentKind.首行缩紧排除两行右边剩余:
                case ContentKind.首行缩紧排除单行右边剩余:
                case ContentKind.末行缩紧排除单行右边剩余:
                case ContentKind.首行缩紧式1:
                case ContentKind.首行缩紧式2:
                case ContentKind.首行缩紧式3:
                case ContentKind.首行缩紧式4:
                case ContentKind.首行缩紧式7:
                case ContentKind.首行缩紧式8:
                case ContentKind.首行缩紧式10:
                case ContentKind.首行缩紧式11:
                case ContentKind.首行缩紧式13:
                case ContentKind.首行缩紧式14:
                case ContentKind.首行缩紧式15:
                case ContentKind.首行缩紧式24:
                case ContentKind.末行缩紧式1:
                case ContentKind.末行缩紧式2:
                case ContentKind.末行缩紧式3:
                case ContentKind.末行缩紧式4:
                case ContentKind.末行缩紧式5:
                case ContentKind.末行缩紧式6:
                case ContentKind.末行缩紧式7:
                case ContentKind.末行缩紧式8:
                case ContentKind.末行缩紧式9:
                case ContentKind.简化首行缩紧:
                case ContentKind.简化首行缩紧式1:
                case ContentKind.简化首行缩紧式2:
                    return ShortTextResult.竖排段落;
                // This is the same default as in the other methods: an unlisted kind throws when
                // the context is not blocked.
                default:
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }
        }

        /// <summary>
        /// Only 首行缩紧式19, 43 and 45 map to anything other than 竖排段落 here. Every other listed kind
        /// yields 竖排段落, including 首行缩紧式44.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ShortTextResult GetContentLongTextV(ContentKind a, RenderContext b)
        {
            // The guard is the same as in the H method and runs before the switch.
            if (IsContextBlocked(b)) return ShortTextResult.无法缩放;
            switch (a)
            {
                case ContentKind.首行缩紧:
                case ContentKind.首行缩紧排除两行右边剩余:
                case ContentKind.首行缩紧排除单行右边剩余:
                case ContentKind.末行缩紧排除单行右边剩余:
                case ContentKind.首行缩紧式1:
                case ContentKind.首行缩紧式2:
                case ContentKind.首行缩紧式3:
                case ContentKind.首行缩紧式4:
                case ContentKind.首行缩紧式5:
                case ContentKind.首行缩紧式6:
                case ContentKind.首行缩紧式7:
                case ContentKind.首行缩紧式8:
                case ContentKind.首行缩紧式9:
                case ContentKind.首行缩紧式10:
                case ContentKind.首行缩紧式11:
                case ContentKind.首行缩紧式12:
                case ContentKind.首行缩紧式13:
                case ContentKind.首行缩紧式14:
                case ContentKind.首行缩紧式15:
                case ContentKind.首行缩紧式16:
                case ContentKind.首行缩紧式17:
                case ContentKind.首行缩紧式18:
                case ContentKind.首行缩紧式20:
                case ContentKind.首行缩紧式21:
                case ContentKind.首行缩紧式22:
                case ContentKind.首行缩紧式23:
                case ContentKind.首行缩紧式24:
                case ContentKind.首行缩紧式25:
                case ContentKind.首行缩紧式26:
                case ContentKind.首行缩紧式27:
                case ContentKind.首行缩紧式28:
                case ContentKind.首行缩紧式29:
                case ContentKind.首行缩紧式30:
                case ContentKind.首行缩紧式31:
                case ContentKind.首行缩紧式32:
                case ContentKind.首行缩紧式33:
                case ContentKind.首行缩紧式34:
                case ContentKind.首行缩紧式35:
                case ContentKind.首行缩紧式36:
                case ContentKind.首行缩紧式37:
                case ContentKind.首行缩紧式38:
                case ContentKind.首行缩紧式39:
                case ContentKind.首行缩紧式40:
                case ContentKind.首行缩紧式41:
                case ContentKind.首行缩紧式42:
                case ContentKind.首行缩紧式46:
                case ContentKind.首行缩紧式47:
                case ContentKind.首行缩紧式48:
                case ContentKind.末行缩紧式1:
                case ContentKind.末行缩紧式2:
                case ContentKind.末行缩紧式3:
                case ContentKind.末行缩紧式4:
                case ContentKind.末行缩紧式5:
                case ContentKind.末行缩紧式6:
                case ContentKind.末行缩紧式7:
                case ContentKind.末行缩紧式8:
                case ContentKind.末行缩紧式9:
                case ContentKind.简化首行缩紧:
                case ContentKind.简化首行缩紧式1:
                case ContentKind.简化首行缩紧式2:
                    return ShortTextResult.竖排段落;
                // These differ from the H method. 首行缩紧式19 gave 横排段落 there but gives 横排或其他方向 here,
                // and 首行缩紧式5 gave 横排或其他方向 there but 竖排段落 here.
                case ContentKind.首行缩紧式19:
                case ContentKind.首行缩紧式43:
                case ContentKind.首行缩紧式45:
                    return ShortTextResult.横排或其他方向;
                // This kind has its own case but returns the same value as the large group above.
                // In the H method it gave 横排段落.
                case ContentKind.首行缩紧式44:
                    return ShortTextResult.竖排段落;
                // Unlisted kinds throw here, as in the other two methods.
                default:
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }
        }
    }
}
