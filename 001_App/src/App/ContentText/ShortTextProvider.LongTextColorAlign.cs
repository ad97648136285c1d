/*
 * Supplies the long-text color alignment, angle and image for content. Each method runs the same
 * two guards in order: a context check that returns a fixed fallback, then a content-kind check
 * that throws, before returning its constant.
 */
namespace App.ContentText {
    using System;
    
    using System.Drawing;
    using System.Runtime.CompilerServices;
    
    using Resources2;
    using Utilities;
    using ContentModel2;
    using Styling4;
    using Alignment;
    using Rendering4;
    
    public partial class ShortTextProvider : ColorTableBase {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override BorderImageAlign GetContentLongTextColorAlign(ContentKind useContentAlign,
            RenderContext pairRank) {
            // This runs before the enum check, so when it holds, even an undefined ContentKind
            // returns UP instead of throwing.
            if (ContextChecks.fFRIPu7DcVj(pairRank)) {
                return BorderImageAlign.UP;
            }
            // Enum.IsDefined rejects integer casts outside the declared members, such as
            // (ContentKind)999.
            if (!Enum.IsDefined(typeof(ContentKind), useContentAlign)) {
                throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }
            return BorderImageAlign.DOWN;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override float GetContentLongTextColorAngle(ContentKind useContentAlign,
            RenderContext pairRank) {
            if (ContextChecks.fFRIPu7DcVj(pairRank)) {
                // The fallback here is -1, while a valid kind otherwise gets 90.
                return -1F;
            }
            if (!Enum.IsDefined(typeof(ContentKind), useContentAlign)) {
                throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }
            return 90F;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Image GetContentLongTextImage(ContentKind useContentAlign,
            RenderContext pairRank) {
            if (ContextChecks.fFRIPu7DcVj(pairRank)) {
                return null;
            }
            if (!Enum.IsDefined(typeof(ContentKind), useContentAlign)) {
                throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }
            // Both branches yield null, so the kind check only decides whether an exception is
            // thrown.
            return null;
        }
    }
}
